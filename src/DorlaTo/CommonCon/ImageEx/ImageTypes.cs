namespace DorlaTo.CommonCon.ImageEx
{
    /// <summary>
    /// What the next drag on the picture does.
    /// </summary>
    public enum ImageModel
    {
        Default,
        Crop,
        InsertSharp,
        InsertText
    }

    /// <summary>
    /// One-click effects of the picture toolbar.
    /// </summary>
    public enum ImageEffect
    {
        Invert,
        Gray
    }

    /// <summary>
    /// How a swatch draws: plain or highlighted on hover.
    /// </summary>
    public enum DrawModel
    {
        Normal,
        Hover
    }

    /// <summary>
    /// Picture adjustments: contrast and brightness (-100 to 100), gamma per colour (0.2 to 5,
    /// 1 leaves the colour as it is).
    /// </summary>
    public class ImageSetting
    {
        public ImageSetting()
        {
            RedComponent = GreenComponent = BlueComponent = 1;
        }

        public double Contrast { get; set; }
        public double Brightness { get; set; }
        public double RedComponent { get; set; }
        public double GreenComponent { get; set; }
        public double BlueComponent { get; set; }
    }
}
