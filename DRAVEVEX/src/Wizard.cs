/*
 * Drives a step-by-step data collection wizard in which one state value picks the heading,
 * description, picture and buttons shown. SetState is the single place that rewrites the form for
 * a step, so every move between steps goes through it: Next, Previous, and the jumps the Action
 * button makes. For steps that do work in the main program, the Action button forwards to methods
 * of the DRAVEVEX field, and some of those steps then move the wizard forward by themselves. When
 * the user closes the window, the form fades and hides instead of closing, so the same instance
 * and its current step survive to be shown again.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace IxmeLia
{
    public partial class Wizard : Form
    {
        /// <summary>
        /// Current step, read by every button handler to decide what to do. Change it through
        /// SetState, because assigning it directly leaves the labels, picture, buttons and progress
        /// bar showing the old step.
        /// </summary>
        public Wiz State;
        /// <summary>
        /// Main program object that the Action button calls into. Nothing in this class assigns it,
        /// so it must be set before Action is clicked in Calibrate, Setup, Practice, MeasureX,
        /// MeasureY, Save or FTP, where it is dereferenced. The Complete step does not use it.
        /// </summary>
        public DRAVEVEX DRAVEVEX;
        public Wizard()
        {
            // InitializeComponent must run first because SetState writes to the controls it
            // creates. The wizard then opens on the InsertCard step.
            InitializeComponent();
            SetState(Wiz.InsertCard);
        }
        /// <summary>
        /// Shows one step. Each case sets the heading, the description, the picture and the Action
        /// button's visibility. A case that hides Action leaves its caption as it was, so captions
        /// are only set where the button is shown. Prev and Next start visible; only InsertCard
        /// hides Prev and only Complete hides Next.
        /// </summary>
        public void SetState(Wiz NewState)
        {
            bool ShowPrev = true;
            bool ShowNext = true;
            State = NewState;
            switch (State)
            {
                case Wiz.InsertCard:
                    this.lbStep.Text = "WIZARD: Insert DAQ Card";
                    this.lbDescription.Text = "Insert the Data Acquisition card into the PCMCIA slot on the computer.  This card is about the size of a credit card, and it fits into a slot on the side of the computer.  There is a mark on the card indicating which way it should be inserted.  The PCMCIA card should be inserted before the computer is powered on.";
                    // Pictures are picked by position in imageList1, so reordering the image list
                    // in the designer changes which picture each step shows. Index 4 is shared by
                    // both measurement steps.
                    this.pbMain.Image = this.imageList1.Images[0];
                    this.bnAction.Visible = false;
                    this.pbMain.Visible = true;
                    ShowPrev = false;
                    break;
                case Wiz.ConnectDataCable:
                    this.lbStep.Text = "WIZARD: Connect Data Cable";
                    this.lbDescription.Text = "Connect the tan data cable with large silver ends to the SIM2 module.  The larger connector is connected to the SIM2 unit, and the small connector is connected to the DaqCard.  To insert, the large end must be very squarely pushed into the SIM2 module until the tabs on the side 'click'.  To remove, depress the tabs and pull out squarely.";
                    this.pbMain.Image = this.imageList1.Images[1];
                    this.bnAction.Visible = false;
                    this.pbMain.Visible = true;
                    break;
                case Wiz.ConnectPowerCable:
                    this.lbStep.Text = "WIZARD: Connect Power Cable";
                    this.lbDescription.Text = "Connect the power cord for the measurement box.  There is a power cable that connects between a USB slot on the computer and the power connection on the measurement box.";
                    this.pbMain.Image = this.imageList1.Images[2];
                    this.bnAction.Visible = false;
                    this.pbMain.Visible = true;
                    break;
                case Wiz.ConnectHammer:
                    this.lbStep.Text = "WIZARD: Connect Hammer";
                    this.lbDescription.Text = "Connect the hammer to the BNC connection on the measurement box marked 'hammer' using the blue cable.  The handle of the hammer has a BNC connector, and the measurement box does as well.  There is only one blue cable that fits.";
                    this.pbMain.Image = this.imageList1.Images[3];
                    this.bnAction.Visible = false;
                    this.pbMain.Visible = true;
                    break;
                case Wiz.ConnectAccel:
                    this.lbStep.Text = "WIZARD: Connect Accelerometer";
                    this.lbDescription.Text = "Connect the accelerometer to the BNC connection on the measurement box marked 'accelerometer'.  You will need an adapter (silver) to convert the end of the accelerometer cable to the BNC connection on the box.";
                    this.bnAction.Visible = false;

                    this.pbMain.Visible = true;
                    break;
                case Wiz.Overview:
                    this.lbStep.Text = "WIZARD: Data Gathering Overview";
                    this.lbDescription.Text = "Within the Speed Cast software, as we set up and make the measurement, we will work down the buttons on the right side of the screen.";
                    this.pbMain.Visible = false;
                    this.bnAction.Visible = false;
                    break;
                case Wiz.Calibrate:
                    // Besides setting the caption, this step's Action click calibrates and then
                    // moves the wizard on to Setup without the user pressing Next.
                    bnAction.Text = "Calibrate";
                    this.lbStep.Text = "WIZARD: Calibrate DAQ Module";
                    this.lbDescription.Text = "Click on the 'CALIBRATE' button on the right hand side of the Speec Cast Screen.  This makes sure that the signals generated during the connection process have settled.  When you click on this button it should take a few seconds to be ready for measurement.\r\n\r\nCalibrate only needs to be used when first starting the program or changing sensors, but can be used at any time during data collection.";
                    this.bnAction.Visible = true;
                    this.pbMain.Visible = false;
                    break;
                case Wiz.Setup:
                    bnAction.Text = "Setup";
                    this.lbStep.Text = "WIZARD: Setup Parameters";
                    this.lbDescription.Text = "Click on the 'SETUP' button.  A new box opens on the screen, and we will work across the tabs on the top.";
                    this.bnAction.Visible = true;
                    this.pbMain.Image = this.imageList1.Images[5];
                    this.pbMain.Visible = true;
                    break;
                case Wiz.SetupMachine:
                    this.lbStep.Text = "WIZARD: Setup Machine Parameters";
                    this.lbDescription.Text = "Under the 'Setup' tab, enter a description of the machine.  This is just text, and should describe the machine on which the measurement is made. ('Smith Machine Shop Makino A-55 #23', for example.) The machine should be added to the database by clicking the 'add' button.  The measurements on the tools are grouped by the machine, since every measurement is for a particular tool stackup on a particular machine.";
                    this.bnAction.Visible = false;
                    this.pbMain.Image = this.imageList1.Images[6];
                    this.pbMain.Visible = true;
                    break;
                case Wiz.SetupTool:
                    this.lbStep.Text = "WIZARD: Setup Tool Parameters";
                    this.lbDescription.Text = "Enter a text description of the tool stackup.  Number of inserts or flutes, gage length, tool and holder part number, for example.";
                    this.bnAction.Visible = false;
                    this.pbMain.Image = this.imageList1.Images[7];
                    this.pbMain.Visible = true;
                    break;
                case Wiz.SetupMaterial:
                    this.lbStep.Text = "WIZARD: Setup Material Parameters";
                    this.lbDescription.Text = "Select the material from the drop down list.  If your material is not in the list, pick 'not in the list', and send an e-mail to QUANETOR describing the material.";
                    this.bnAction.Visible = false;
                    this.pbMain.Image = this.imageList1.Images[8];
                    this.pbMain.Visible = true;
                    break;
                case Wiz.SetupSensors:
                    this.lbStep.Text = "WIZARD: Setup Sensors";
                    this.lbDescription.Text = "Under the 'Sensors' tab, choose your hammer and accelerometer.  Leave the other settings alone.";
                    this.bnAction.Visible = false;
                    this.pbMain.Image = this.imageList1.Images[9];
                    this.pbMain.Visible = true;
                    break;
                case Wiz.SetupMeasurements:
                    this.lbStep.Text = "WIZARD: Setup Measurements";
                    this.lbDescription.Text = "Under the 'Measurements' tab, be sure that you are ready to make the X direction measurement.";
                    this.bnAction.Visible = false;
                    this.pbMain.Image = this.imageList1.Images[10];
                    this.pbMain.Visible = true;
                    break;
                case Wiz.SetupPlots:
                    this.lbStep.Text = "WIZARD: Setup Additional Tabs";
                    this.lbDescription.Text = "Leave the 'Plot Limits' and 'Advanced' tabs alone.";
                    this.bnAction.Visible = false;
                    this.pbMain.Image = this.imageList1.Images[11];
                    this.pbMain.Visible = true;
                    break;
                case Wiz.SetupClose:
                    this.lbStep.Text = "WIZARD: Setup Complete";
                    this.lbDescription.Text = "Click 'OK' to close the setup box.";
                    this.bnAction.Visible = false;
                    this.pbMain.Visible = false;
                    break;
                case Wiz.Practice:
                    lbStep.Text = "WIZARD: Practice";
                    bnAction.Text = "Practice";
                    lbDescription.Text = "Click on 'Practice'.  Hit the tool with the hammer until Speed Cast has information to set the voltage ranges (4 hits that look alike.)";
                    bnAction.Visible = true;
                    this.pbMain.Visible = false;
                    break;
                case Wiz.MeasureX:
                    lbStep.Text = "WIZARD: Measure X Direction";
                    bnAction.Text = "Measure X Direction";
                    lbDescription.Text = "Click on the 'Measure' button.  Make at least 5 hits on the tool.  The display shows all hits.  Click on any hits that you made that you do not want to include in the average.\r\n\r\nBefore you click on 'OK', check Coherence by clicking on the coherence button.  It should show a value of between 0.6 and 1.0 in the top plot over the areas where there are peaks in the lower plot.";
                    this.pbMain.Image = this.imageList1.Images[4];
                    bnAction.Visible = true;
                    this.pbMain.Visible = true;
                    break;
                case Wiz.MeasureY:
                    lbStep.Text = "WIZARD: Measure Y Direction";
                    bnAction.Text = "Measure Y Direction";
                    lbDescription.Text = "Repeat the measurement in the Y-Direction (no practice required.)  Make at least 5 hits.\r\n\r\nBefore you click on 'OK', check Coherence by clicking on the coherence button.  It should show a value of between 0.6 and 1.0 in the top plot over the areas where there are peaks in the lower plot.";
                    this.pbMain.Image = this.imageList1.Images[4];
                    bnAction.Visible = true;
                    this.pbMain.Visible = true;
                    break;
                case Wiz.Save:
                    lbStep.Text = "WIZARD: Save";
                    bnAction.Text = "Save As";
                    lbDescription.Text = "Click on 'Save As' to save the file.  Choose a filename.";
                    bnAction.Visible = true;
                    this.pbMain.Visible = false;
                    break;
                case Wiz.FTP:
                    lbStep.Text = "WIZARD: Send to IxroTra";
                    bnAction.Text = "Send";
                    lbDescription.Text = "Click on 'Send to IxroTra' to send the data to QUANETOR.";
                    this.bnAction.Visible = true;
                    this.pbMain.Visible = false;
                    break;
                case Wiz.Complete:
                    lbStep.Text = "WIZARD: Complete";
                    bnAction.Text = "Restart";
                    lbDescription.Text = "Click on the 'Restart' button below to start the Wizard over.";
                    bnAction.Visible = true;
                    this.pbMain.Visible = false;
                    ShowNext = false;
                    break;
            }
            // Visibility is applied once after the switch, so each case only has to clear the flag
            // for a button it hides.
            this.bnPrev.Visible = ShowPrev;
            this.bnNext.Visible = ShowNext;
            // ProgressBar throws if Value falls outside 0..20 (Minimum 0, Maximum 20 in the
            // designer); the steps run from InsertCard to Complete, 20 apart.
            this.progressBar1.Value = (int)this.State - (int)Wiz.InsertCard;
        }
        
        /// <summary>
        /// Advances by one Wiz value through integer arithmetic, so the order in which the Wiz
        /// members are declared is the order in which the steps are shown.
        /// </summary>
        private void bnNext_Click(object sender, EventArgs e)
        {
            int state = (int)State;
            state++;
            // Complete, the last step, already hides Next, so this only guards a stray click.
            if (state > (int)Wiz.Complete)
                state = (int)Wiz.Complete;
            SetState((Wiz)state);
        }

        /// <summary>
        /// Keeps no history of visited steps, so it always goes to the enum member just before the
        /// current one rather than to the page shown before.
        /// </summary>
        private void bnPrev_Click(object sender, EventArgs e)
        {
            int state = (int)State;
            state--;
            // InsertCard hides Prev, so this only guards a stray click.
            if (state < (int)Wiz.InsertCard)
                state = (int)Wiz.InsertCard;
            SetState((Wiz)state);
        }

        /// <summary>
        /// Runs the main program action for the current step. Calibrate, Save and FTP then advance
        /// the wizard themselves. Setup, Practice and the two measurements leave the step
        /// unchanged, so the user presses Next after finishing that task. In steps that hide the
        /// button no branch matches and nothing happens.
        /// </summary>
        private void bnAction_Click(object sender, EventArgs e)
        {
            if (this.State == Wiz.Calibrate)
            {
                // Calibrate is passed 0, and the wizard moves to Setup as soon as the call
                // returns.
                this.DRAVEVEX.Calibrate(0);
                SetState(Wiz.Setup);
            }
            else if (this.State == Wiz.Setup)
            {
                // The menu click handlers are called directly with a null sender and null event
                // args, so they must not depend on either argument.
                this.DRAVEVEX.menuSetup_Click(null, null);
            }
            else if (this.State == Wiz.Practice)
            {
                this.DRAVEVEX.menuPractice_Click(null, null);
            }
            else if (this.State == Wiz.MeasureX)
            {
                // The X measurement uses index 0 of Ch and the Y measurement uses index 1. If
                // Enable on that entry is not 1, a message box is shown and nothing else changes,
                // including the step.
                if (this.DRAVEVEX.Ch[0].Enable == 1)
                {
                    // ActiveChannel is set before calling menuMeasure_Click, the same handler the
                    // Y step calls, so this value is what distinguishes the X and Y measurements.
                    this.DRAVEVEX.P.ActiveChannel = 0;
                    this.DRAVEVEX.menuMeasure_Click(null, null);
                }
                else
                    MessageBox.Show("This measurement has been disabled in the Setup screen.", "Unable to Start Measurement", MessageBoxButtons.OK);
            }
            else if (this.State == Wiz.MeasureY)
            {
                if (this.DRAVEVEX.Ch[1].Enable == 1)
                {
                    this.DRAVEVEX.P.ActiveChannel = 1;
                    this.DRAVEVEX.menuMeasure_Click(null, null);
                }
                else
                    MessageBox.Show("This measurement has been disabled in the Setup screen.", "Unable to Start Measurement", MessageBoxButtons.OK);
            }
            else if (this.State == Wiz.Save)
            {
                // FileSave receives an empty string and 1, 0, 0. The wizard advances to FTP as
                // soon as FileSave returns, with no result checked.
                this.DRAVEVEX.FileSave("", 1, 0, 0);
                SetState(Wiz.FTP);
            }
            else if (this.State == Wiz.FTP)
            {
                // The wizard moves to Complete once the send handler returns, regardless of what
                // that handler did.
                this.DRAVEVEX.menuFtp_Click(null, null);
                SetState(Wiz.Complete);
            }
            else if (this.State == Wiz.Complete)
            {
                // Restart goes back to the first step without calling into DRAVEVEX.
                SetState(Wiz.InsertCard);
            }
        }

        // Close event to do the fade
        private void Wizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close started by the user is intercepted. Closes for other reasons, such as
            // the application exiting or Windows shutting down, go ahead normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Lowers the opacity from 0.9 to 0.0 in ten steps of 0.1, pausing 50 ms per step,
                // about half a second in all. Sleep blocks the UI thread, so Invalidate and Update
                // force each repaint at once instead of waiting for the message loop.
                for (int op = 9; op >= 0; op--)
                {
                    Opacity = op * 0.1;
                    this.Invalidate();
                    this.Update();
                    Thread.Sleep(50);
                }
                // Hiding the form and cancelling the close keeps the form and its State alive, so
                // showing it again resumes on the step it was on.
                Hide();
                e.Cancel = true;
            }
        }
    }
}
