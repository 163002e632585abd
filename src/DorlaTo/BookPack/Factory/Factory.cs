using DorlaTo.BookPack.Interface;
using DorlaTo.BookPack.Service.CustmBuild;
using DorlaTo.BookPack.Service.CustmRead;

namespace DorlaTo.BookPack.Factory
{
    /// <summary>
    /// Chooses the writer and reader of a book's extension record by commodity type:
    /// 3 (extra resource) and 1000 (courseware project) have their own; every other type is a book.
    /// </summary>
    public class Factory
    {
        private static Factory _instance = null;
        private static readonly object _locker = new object();

        public static Factory Instance
        {
            get
            {
                lock (_locker)
                {
                    if (_instance == null)
                        _instance = new Factory();
                    return _instance;
                }
            }
        }

        public static void DisposeInstance()
        {
            lock (_locker)
            {
                _instance = null;
            }
        }

        public IBuildCommidityEx CreateBuildCommidityEx(long comType)
        {
            switch (comType)
            {
                case 3:
                    return new BuildExcresourceEx();
                case 1000:
                    return new BuildProjectEx();
                default:
                    return new BuildBookEx();
            }
        }

        /// <summary>
        /// The type as the package's signature carries it; text that is no number counts as a book.
        /// </summary>
        public IReadCommidityEx CreateReadCommidityEx(string comType)
        {
            long value;
            long.TryParse(comType, out value);
            return CreateReadCommidityEx(value);
        }

        public IReadCommidityEx CreateReadCommidityEx(long comType)
        {
            switch (comType)
            {
                case 3:
                    return new ReadExcresourceEx();
                case 1000:
                    return new ReadProjectEx();
                default:
                    return new ReadBookEx();
            }
        }
    }
}
