/*
 * Two distinct values with aliases: InDesign equals Edit (1) and InPlay equals Normal (0).
 */
namespace DorlaTo.ICore.ITeach
{
    public enum ControlState
    {
        Normal,
        Edit,
        InDesign = Edit,
        InPlay = Normal
    }
}
