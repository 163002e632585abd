using System;

namespace DorlaTo.LearningTools.AppCode
{
    /// <summary>
    /// A drawing-tool command: the editor command id it sends and the tooltip its tile shows.
    /// </summary>
    public class LearningToolModel
    {
        public LearningToolModel(int cmdId, string tooltip)
        {
            CmdID = cmdId;
            Tooltip = tooltip;
        }

        /// <summary>
        /// A command with a kind (1: a setting chosen in a dialog) and the action that asks for it.
        /// </summary>
        public LearningToolModel(int cmdId, string tooltip, int toolType, Action action)
            : this(cmdId, tooltip)
        {
            ToolType = toolType;
            ClickAction = action;
        }

        public int CmdID { get; set; }

        public int ToolType { get; set; }

        public Action ClickAction { get; set; }

        public string Tooltip { get; set; }
    }
}
