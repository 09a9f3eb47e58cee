/*
 * A PictureBox subclass that receives the arrow keys itself, plus five EventArgs classes that each
 * pair a graph index with a moved position, a length or a threshold value for event handlers.
 */
using System;
using System.Windows.Forms;

namespace IxmeLia {
    public class GreedyBox : PictureBox {
        /// <summary>
        /// Returning true keeps the four arrow keys from being used for focus navigation, so they
        /// reach this control's key events. keyData includes modifiers, so Shift+Right matches no
        /// case and falls back to the PictureBox default.
        /// </summary>
        protected override bool IsInputKey(Keys keyData) {
            switch (keyData) {
                case Keys.Right:
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }
    }

    public class FFTMovedEventArgs : EventArgs {
        public int MovedGraph;
        public int MovedPosition;
        public FFTMovedEventArgs(int MG, int MP) {
            MovedGraph = MG;
            MovedPosition = MP;
        }
    }

    public class HFFTMovedEventArgs : EventArgs {
        public int MovedGraph;
        public int MovedPosition;
        public HFFTMovedEventArgs(int MG, int MP) {
            MovedGraph = MG;
            MovedPosition = MP;
        }
    }

    public class HFFTLengthEventArgs : EventArgs {
        public int MovedGraph;
        public int FFTLength;
        public HFFTLengthEventArgs(int MG, int Length) {
            MovedGraph = MG;
            FFTLength = Length;
        }
    }

    public class MarkerMovedEventArgs : EventArgs {
        public int MovedGraph;
        public int MovedPosition;
        public MarkerMovedEventArgs(int MG, int MP) {
            MovedGraph = MG;
            MovedPosition = MP;
        }
    }

    public class ThresholdMovedEventArgs : EventArgs {
        public int MovedGraph;
        /// <summary>
        /// Unlike the int positions in the other event args, the threshold position is a double.
        /// </summary>
        public double MovedPosition;
        public ThresholdMovedEventArgs(int MG, double MP) {
            MovedGraph = MG;
            MovedPosition = MP;
        }
    }
}
