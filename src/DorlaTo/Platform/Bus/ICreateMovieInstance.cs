namespace DorlaTo.Platform.Bus
{
    /// <summary>
    /// An animation instance made by a movie factory (by type): created, then saved.
    /// </summary>
    public interface ICreateMovieInstance
    {
        void CreateInstance();

        void Save();
    }
}
