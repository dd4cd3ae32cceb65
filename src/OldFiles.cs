namespace XMLVerify
{
    /// <summary>
    /// zuletzt geöffnete Dateien: arbeitet auf der Liste von SingVar
    /// </summary>
    class OldFiles
    {
        private static OldFiles instance = new OldFiles();

        private OldFiles() { // program must work with getInstance
        }

        public static OldFiles getInstance()
        {
            return instance;
        }

        public void deleteFileFromOldFiles(string filename)
        {
            SingVar.fileliste.RemoveAll(file => file.ToLower().Equals(filename.ToLower()));
        }

        public void saveOldFile(string filename)
        {
            SingVar.insertIntoFilelist(filename);
        }

        public void saveOldFiles2Registry()
        {
            SingVar.writeFileliste2Registry();
        }
    }
}
