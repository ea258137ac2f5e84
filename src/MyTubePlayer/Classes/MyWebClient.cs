/*
 * A WebClient whose proxy comes from the shared settings: the system default proxy, or a custom
 * address and port.
 */
using System;
using System.Net;

namespace MyTubePlayer.Classes
{
    class MyWebClient : WebClient
     {
         public MyWebClient()
             : base()
         {
             try
             {
                 WebProxy wbDefault = WebProxy.GetDefaultProxy();

                 if (SettingsBuilder.settings.UseDefaultProxy)
                 {
                     if (wbDefault != null)
                         this.Proxy = wbDefault;
                 }
                 else
                 {
                     // ProxyPort is stored as text, so an empty or non-numeric port makes Convert
                     // throw. The empty catch then leaves the base client's proxy in place.
                     WebProxy wbCustom = new WebProxy(SettingsBuilder.settings.ProxyAddress, Convert.ToInt32(SettingsBuilder.settings.ProxyPort));

                     this.Proxy = wbCustom;
                 }
             }
             catch
             {
             }
        }
    }
}
