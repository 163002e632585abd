/*
 * Holds two process-wide path settings in one lazily created instance: the updater executable path
 * and a second path that Program passes as the third launch argument. UpdateAppPath starts empty
 * and MbUpdatePath starts null until assigned.
 */
namespace Teacher.DorlaTo.Updater {
    public class GlobalVariant {
        private static GlobalVariant _instance;
        private string _mbUpdatePath;

        public static GlobalVariant Instance
        {
            get 
            {
                if (_instance == null) {
                    _instance = new GlobalVariant();
                }
                return _instance;
            }
        }
        private string _appPath = string.Empty;
        
        private GlobalVariant() {
        }
        public string UpdateAppPath {
            get {
                return _appPath;
            }
            set {
                _appPath = value;
            }
        }

        public string MbUpdatePath {
            get { return _mbUpdatePath; }
            set { _mbUpdatePath = value; }
        }
    }
}
