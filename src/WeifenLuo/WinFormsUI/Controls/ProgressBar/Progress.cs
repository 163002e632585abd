/*
 * Turns two-level progress into one fraction from 0 to 1 held in Value, and writes it into the
 * attached bar's own range. EnterRootSection builds normalised section weights. A section starts
 * at the sum of the weights before it, and SetPos moves through that section's share in steps of
 * 1/stepCount. LeaveSection jumps to the section's end and moves on. With no bar, Value is still
 * kept up to date.
 */
using System;

namespace WeifenLuo.WinFormsUI.Controls.ProgressBar
{
    /// <summary>
    /// IProgress 的实现：把分段进度换算成进度条范围内的值。
    /// </summary>
    public class Progress : IProgress
    {

        private IProgressBar _bar;
        /// <summary>
        /// The default of one section holding all the weight lets EnterSubSection and SetPos work
        /// even if EnterRootSection is never called.
        /// </summary>
        private double[] _sectionWeights = new double[] { 1d };
        private int _section;          // 当前根段
        private int _steps = 1;        // 当前根段的子步数

        public void SetProgressBar(IProgressBar bar)
        {
            _bar = bar;
        }

        public void EnterRootSection(int sectionCount, params double[] weights)
        {
            if (sectionCount < 1) sectionCount = 1;
            _sectionWeights = new double[sectionCount];
            double given = 0;
            // Weights beyond sectionCount are ignored, and negative weights count as 0.
            int n = weights == null ? 0 : Math.Min(weights.Length, sectionCount);
            for (int i = 0; i < n; i++)
            {
                _sectionWeights[i] = Math.Max(0, weights[i]);
                given += _sectionWeights[i];
            }
            if (n < sectionCount)
            {
                // Sections without a weight share what is left of 1. For example, 3 sections with
                // weights 0.5 get 0.5, 0.25, 0.25. If the given weights already reach 1, the rest
                // get 0.
                double rest = Math.Max(0, 1d - given) / (sectionCount - n);
                for (int i = n; i < sectionCount; i++) _sectionWeights[i] = rest;
            }
            // Weights are normalised so that the sections together fill the bar.
            double total = 0;
            foreach (double w in _sectionWeights) total += w;
            if (total <= 0) total = 1;
            // For example, weights 2 and 2 give a total of 4 and become 0.5 and 0.5. If every
            // weight is 0, the total is forced to 1 to avoid dividing by zero, and the bar stays
            // at its start.
            for (int i = 0; i < sectionCount; i++) _sectionWeights[i] /= total;
            _section = 0;
            _steps = 1;
            SetValue(0);
        }

        public void EnterSubSection(int stepCount)
        {
            _steps = stepCount < 1 ? 1 : stepCount;
            SetValue(SectionStart(_section));
        }

        public void SetPos(int pos)
        {
            if (pos < 0) pos = 0;
            // pos counts finished steps from 0, so pos 0 of 4 fills 0.25 of the section. A pos at
            // or past the last step is capped at the whole section.
            double done = Math.Min(1d, (pos + 1) / (double)_steps);
            SetValue(SectionStart(_section) + SectionWeight(_section) * done);
        }

        public void LeaveSection()
        {
            SetValue(SectionStart(_section) + SectionWeight(_section));
            // The last section stays current, so calls after its end keep the value at 1 instead
            // of indexing past the array.
            if (_section < _sectionWeights.Length - 1) _section++;
            _steps = 1;
        }

        public void SetDescription(string text)
        {
            if (_bar != null) _bar.IMessageControl_SetText(text);
        }

        public bool CheckUserAborted()
        {
            return _bar != null && _bar.CheckUserAborted();
        }

        /// <summary>当前进度(0..1)</summary>
        public double Value { get; private set; }

        private double SectionWeight(int i)
        {
            // Guards against an index past the array, which counts as a section of zero size.
            return i < _sectionWeights.Length ? _sectionWeights[i] : 0d;
        }

        private double SectionStart(int i)
        {
            double s = 0;
            for (int k = 0; k < i && k < _sectionWeights.Length; k++) s += _sectionWeights[k];
            return s;
        }

        private void SetValue(double v)
        {
            Value = Math.Max(0, Math.Min(1d, v));
            if (_bar == null) return;
            // The bar keeps its own range; the setters of the range are queued on the UI thread,
            // so the current range is read instead of being set here.
            int min = _bar.IProgressBar_GetMinimum();
            int max = _bar.IProgressBar_GetMaximum();
            // Maps 0..1 onto the bar's range. For example, min 0, max 200 and Value 0.375 give 75.
            _bar.IProgressBar_SetValue(min + (int)Math.Round(Value * (max - min)));
        }
    }
}
