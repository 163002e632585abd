namespace DorlaTo.Homework.NewHomeWork
{
    /// <summary>
    /// Gives the homework data source by its mark: "local" reads the local database, "net" (家校互动) the server.
    /// </summary>
    public class HomeWorkFactory
    {
        private static readonly HomeWorkFactory _instance = new HomeWorkFactory();

        public static HomeWorkFactory GetInstance()
        {
            return _instance;
        }

        public IHomeWorkService CreateFactorySrv(string source)
        {
            if (source == "local")
            {
                return new LocalDBHomeWorkSvr();
            }
            return new NetWorkSvr();
        }
    }
}
