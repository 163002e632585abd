namespace DorlaTo.Model.ViewModel
{
    public class SyncVersion
    {
        public int VersionNumber = 1;
        public string ClinetId = "1";
        public int SyncNumber = 0;
        public int UpdateNumber = 0;

        public SyncVersion ServerVer;

        public override string ToString()
        {
            return string.Format("{0}.{1}.{2}.{3}",VersionNumber,ClinetId,SyncNumber,UpdateNumber);
        }

        /// <summary>
        /// Compares only SyncNumber: 3 against 5 gives -1, 5 against 3 gives 1, and equal values
        /// give 0, whatever the other three parts hold.
        /// </summary>
        public int CompareTo(SyncVersion version)
        {
            int state = 0;
            if (this.SyncNumber > version.SyncNumber)
                state = 1;
            else if (this.SyncNumber < version.SyncNumber)
                state = -1;

            return state;
        }

        public bool Dirty { get { return UpdateNumber > 0; } } 
    }
}
