using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.LearningTools.AppCode;
using DorlaTo.LearningTools.Base;
using DorlaTo.LearningTools.Custom;

namespace DorlaTo.LearningTools.UC
{
    /// <summary>
    /// The subject tools panel of the courseware designer (FrmLearningToolsWindows): the tools of
    /// every subject, or of one (FaceModelManager), as tabs along the top, the chosen tool below,
    /// reading the catalogue of its own face. UcTool(true) shows the simulation experiments
    /// instead. A tool whose face is not among the learning tools built here (the experiments'
    /// own lists belong to the reader) shows its name only.
    /// </summary>
    public class UcTool : UserControl
    {
        private readonly FaceModelManager _faces = new FaceModelManager();
        private readonly FlowLayoutPanel pnlTabs = new FlowLayoutPanel();
        private readonly Panel pnlFace = new Panel();

        /// <summary>
        /// The default subject tools: those of every subject but the simulation experiments.
        /// </summary>
        public UcTool() : this(false)
        {
        }

        /// <summary>
        /// The tools of a subject, by its number in EnumLearning.
        /// </summary>
        public UcTool(int subject) : this(Enum.IsDefined(typeof(EnumLearning), subject) ? (EnumLearning)subject : EnumLearning.Math)
        {
        }

        /// <summary>
        /// With experiments true: the simulation experiments of physics and chemistry.
        /// </summary>
        public UcTool(bool experiments)
        {
            Build();
            if (experiments)
            {
                foreach (EnumLearning subject in new[] { EnumLearning.Physical, EnumLearning.Chemical })
                {
                    foreach (FaceModel face in _faces.GetAll(subject))
                    {
                        if (face.Face == LearningFace.PhysicalEmulate || face.Face == LearningFace.ChemicalEmulate)
                            AddTab(face);
                    }
                }
            }
            else
            {
                foreach (EnumLearning subject in Enum.GetValues(typeof(EnumLearning)))
                {
                    foreach (FaceModel face in _faces.GetAll(subject))
                    {
                        if (face.Face != LearningFace.PhysicalEmulate && face.Face != LearningFace.ChemicalEmulate)
                            AddTab(face);
                    }
                }
            }
            SelectFirst();
        }

        private UcTool(EnumLearning subject)
        {
            Build();
            AddTabs(subject);
            SelectFirst();
        }

        private void Build()
        {
            pnlTabs.Dock = DockStyle.Top;
            pnlTabs.Height = 34;
            pnlTabs.AutoSize = true;
            pnlTabs.BackColor = Color.FromArgb(69, 69, 69);
            pnlFace.Dock = DockStyle.Fill;
            pnlFace.BackColor = Color.White;
            Controls.Add(pnlFace);
            Controls.Add(pnlTabs);
        }

        private void AddTabs(EnumLearning subject)
        {
            foreach (FaceModel face in _faces.GetAll(subject))
            {
                AddTab(face);
            }
        }

        private void AddTab(FaceModel face)
        {
            var tab = new Button { Text = face.Display, Tag = face.Face, AutoSize = true, FlatStyle = FlatStyle.Flat, ForeColor = Color.White };
            tab.Click += (s, e) => ShowFace((LearningFace)((Control)s).Tag, ((Control)s).Text);
            pnlTabs.Controls.Add(tab);
        }

        private void SelectFirst()
        {
            if (pnlTabs.Controls.Count > 0)
            {
                Control first = pnlTabs.Controls[0];
                ShowFace((LearningFace)first.Tag, first.Text);
            }
        }

        /// <summary>
        /// The tool control of a face.
        /// </summary>
        private static UcToolbase CreateFace(LearningFace face)
        {
            switch (face)
            {
                case LearningFace.ChineseFace: return new UcChineseFace();
                case LearningFace.MathFaceSharp:
                case LearningFace.MathFaceFormula:
                case LearningFace.MathFaceSymbol:
                case LearningFace.MathBasicFormula:
                case LearningFace.MathSharpModel: return new UcMathFace();
                case LearningFace.PhysicalDraw: return new UcPhysicalDraw();
                case LearningFace.PhysicalModel:
                case LearningFace.ChineseHistory:
                case LearningFace.WorldHistory: return new UcPhysicalModel();
                case LearningFace.ChemicalDraw: return new UcChemicalDraw();
                case LearningFace.ChemicalStructure: return new UcChemicalStructure();
                default: return null;
            }
        }

        private void ShowFace(LearningFace face, string name)
        {
            foreach (Control old in pnlFace.Controls)
            {
                old.Dispose();
            }
            pnlFace.Controls.Clear();
            UcToolbase tool = CreateFace(face);
            if (tool != null)
                tool.FaceModel = face;
            Control c = (Control)tool ?? new Label { Text = name, TextAlign = ContentAlignment.MiddleCenter };
            c.Dock = DockStyle.Fill;
            pnlFace.Controls.Add(c);
        }
    }
}
