/*
 * Maps a type code string to a new ICreateMovieInstance: "0" gives AnnimalInstance and "1" gives
 * AnnimalSInstance. GetInstance creates one shared static factory on first call, but it is an
 * instance method, so a factory object is needed to reach it.
 */
using DorlaTo.Platform.Bus;

namespace DorlaTo.CommonCon.Annimal
{
    public class MovieCreateFactory
    {
        private static MovieCreateFactory m_instance;   
        
        public MovieCreateFactory GetInstance()  
        {  
            if (m_instance == null)  
            {  
                 m_instance = new MovieCreateFactory();  
            }  
            return m_instance;  
        }
  
        public ICreateMovieInstance CreateFactory(string type)  
        {
            ICreateMovieInstance tmpreminder = null;
            // The match is exact and case-sensitive, so any other code, including null or " 0",
            // matches no case and returns null.
            switch (type)
            {
                case "0":
                    tmpreminder = new AnnimalInstance();
                    break;
                case "1":
                    tmpreminder = new AnnimalSInstance();
                    break;
            }
            return tmpreminder;
        }  
    }
}
