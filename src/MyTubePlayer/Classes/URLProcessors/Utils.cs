namespace MyTubePlayer.Classes.URLProcessors
{
    class Utils
    {
        /// <summary>
        /// Delete all extra characters in FileName, so Windows can use it as validy file name
        /// Character which are allowed: A..Z and 0..9
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static string FixFileTitle(string FileName)
        {
            string FileNameR = "";

            // Every character outside A-Z, a-z and 0-9 becomes a space, so the result keeps the
            // input's length: "a/b.c" gives "a b c".
            for (int t = 0; t < FileName.Length; t++)
            {
                char ch = FileName[t];
                if ((ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z') || (ch >= '0' && ch <= '9'))
                {
                    FileNameR = FileNameR + FileName[t];
                }
                else
                {
                    FileNameR = FileNameR + " ";
                }
            }

            return FileNameR;
        }
    }
}
