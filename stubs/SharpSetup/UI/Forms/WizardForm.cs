// Stand-in for SharpSetup's wizard window: shows the steps one at a time with Back, Next and
// Cancel, raises the steps' Entering, Entered and MoveNext, and holds the setup variables.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SharpSetup.Base;

namespace SharpSetup.UI.Forms
{
    public class WizardForm : Form
    {
        private readonly List<WizardStep> _steps = new List<WizardStep>();
        private readonly Panel _content;
        private int _current = -1;
        private bool _forward = true;

        public WizardForm(string title, IEnumerable<WizardStep> steps)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            ClientSize = new Size(497, 360);
            _content = new Panel { Location = new Point(0, 0), Size = new Size(497, 313) };
            BackButton = new Button { Text = "< Back", Location = new Point(225, 325), Size = new Size(80, 25) };
            NextButton = new Button { Text = "Next >", Location = new Point(310, 325), Size = new Size(80, 25) };
            CancelButton = new Button { Text = "Cancel", Location = new Point(405, 325), Size = new Size(80, 25), DialogResult = DialogResult.Cancel };
            // Cancel and Esc (the form's CancelButton) end the wizard: it runs as the application's main window, which a DialogResult alone doesn't close.
            ((Button)CancelButton).Click += (s, e) => Close();
            BackButton.Click += (s, e) => PreviousStep();
            NextButton.Click += (s, e) => NextStep();
            Controls.AddRange(new Control[] { _content, BackButton, NextButton, (Button)CancelButton });
            foreach (var step in steps)
            {
                step.Wizard = this;
                step.Dock = DockStyle.Fill;
                _steps.Add(step);
            }
            Load += (s, e) => MoveTo(0, true);
        }

        public Button NextButton { get; private set; }
        public Button BackButton { get; private set; }

        public WizardStep CurrentStep
        {
            get { return _current < 0 ? null : _steps[_current]; }
        }

        public T GetVariable<T>(string name)
        {
            return Globals.GetVariable<T>(name);
        }

        public void SetVariable<T>(string name, T value)
        {
            Globals.SetVariable(name, value);
        }

        /// <summary>Asks the current step (MoveNext) and, unless it refuses, enters the next one; past the last step the wizard closes.</summary>
        public void NextStep()
        {
            var e = new ChangeStepEventArgs();
            _steps[_current].RaiseMoveNext(e);
            if (e.Continue)
                MoveTo(_current + 1, true);
        }

        public void PreviousStep()
        {
            if (_current > 0)
                MoveTo(_current - 1, false);
        }

        /// <summary>Goes on in the direction of the last move without asking the current step, so a step can skip itself.</summary>
        public void ContinueMove()
        {
            MoveTo(_forward ? _current + 1 : _current - 1, _forward);
        }

        private void MoveTo(int index, bool forward)
        {
            if (index >= _steps.Count)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            if (index < 0)
                return;
            _current = index;
            _forward = forward;
            var step = _steps[index];
            step.RaiseEntering(new ChangeStepEventArgs());
            // The step moved on by itself while entering.
            if (_current != index)
                return;
            _content.Controls.Clear();
            _content.Controls.Add(step);
            BackButton.Enabled = index > 0;
            NextButton.Enabled = true;
            NextButton.Text = index == _steps.Count - 1 ? "Finish" : "Next >";
            step.RaiseEntered();
        }
    }
}
