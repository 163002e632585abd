using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.LearningTools.ToolModel;

namespace DorlaTo.Read.LearningTools.Custom
{
    /// <summary>
    /// One row of the experiment room's list: the experiment's name and, for an experiment (not a
    /// letter header, whose model is null), a "下载" link that hands it to EvenctDownLoad (add it
    /// to the page).
    /// </summary>
    public class ExperimentItem : UserControl
    {
        private readonly EmulateModel _model;
        private readonly Label _name = new Label();
        private readonly LinkLabel _download = new LinkLabel();

        public Action<EmulateModel> EvenctDownLoad { get; set; }

        public ExperimentItem(EmulateModel model)
        {
            _model = model;
            _name.AutoSize = false;
            _name.Dock = DockStyle.Fill;
            _name.TextAlign = ContentAlignment.MiddleLeft;
            _name.Click += (s, e) => OnClick(e);
            _download.Text = "下载";
            _download.Dock = DockStyle.Right;
            _download.Width = 40;
            _download.TextAlign = ContentAlignment.MiddleCenter;
            _download.Visible = model != null;
            _download.LinkClicked += (s, e) => { if (EvenctDownLoad != null) EvenctDownLoad(_model); };
            Controls.Add(_name);
            Controls.Add(_download);
        }

        public EmulateModel Model { get { return _model; } }

        public override string Text
        {
            get { return _name.Text; }
            set { _name.Text = value; }
        }
    }
}
