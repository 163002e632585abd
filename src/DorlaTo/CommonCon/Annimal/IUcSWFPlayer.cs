namespace DorlaTo.CommonCon.Annimal
{
    /// <summary>
    /// Playback of a Flash animation element, as the animation toolbar drives it.
    /// </summary>
    public interface IUcSWFPlayer
    {
        void Play();
        void Pause();
        void Stop();
        void ScrollFrame(int frame);
        void LoadFile(string path);
        bool IsPlaying { get; }
        int CurrentFrame { get; }
        string FileName { get; }
    }
}
