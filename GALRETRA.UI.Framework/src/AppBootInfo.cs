/*
 * Tracks boot progress as a fractional step out of a fixed StepCount, and publishes itself through
 * MessageHub.PubAppMsg whenever the step or the description changes. Setting StepDescription moves
 * to the next whole step, while a caller can set CurrentStep directly to fractional values to show
 * progress within a step.
 */
using GALRETRA.UI.Utility;
using System;

namespace GALRETRA.UI.Framework {
    public class AppBootInfo {
        private double currentStep;
        private string stepDescription;
        public AppBootInfo(Int32 stepCount) {
            StepCount = stepCount;
        }

        public double CurrentStep {
            get {
                return currentStep;
            }

            set {
                currentStep = value;
                Send();
            }
        }

        public string Error { get; set; }

        public bool IsOver {
            get {
                // CurrentStep is a double built up from fractions, so completion is tested with a
                // tolerance; 3.999999 against a StepCount of 4 counts as over.
                return Math.Abs(CurrentStep - StepCount) < 0.00001;
            }
        }

        public int StepCount { get; }

        public string StepDescription {
            get {
                return stepDescription;
            }
            set {
                stepDescription = value;
                CurrentStep += 1;
                Send();
            }
        }

        public bool Success {
            get {
                return string.IsNullOrEmpty(Error);
            }
        }

        private void Send() {
            MessageHub.PubAppMsg(this);
        }

    }
}
