/*
 * Runs the firmware burn on a worker thread when the dialog is first shown and reports its
 * progress in the dialog. The native burn call reports through updateProgressCb, whose handler
 * moves itself onto the UI thread. It maps each new state to a status text and updates the bar and
 * the percent label only when the percentage changes. A completion, reconnect-error or unknown
 * state shows the OK button, and OK exits the application only after a completion.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using PelbeNor;

namespace MivoZa {
    public partial class UpdateFWDlg : Form {
        private Thread burnThread = null;
        /// <summary>
        /// Holding the delegate in a field keeps it reachable while native code may still call it
        /// through the function pointer.
        /// </summary>
        private static FlashUpdteProgressCallback updateProgressCb = null;
        private int lastState = -1;
        private int lastPercent = -1;
        private bool updateSuccess = false;

        public UpdateFWDlg() {
            InitializeComponent();
            FormControlEx.ControlEx.UpdateFormIcon( this );
            updateProgressCb = new FlashUpdteProgressCallback( UpdateProgressHandler );
        }

        private void UpdateProgressHandler( int state, uint bytes, uint totalBytes ) {
            if( InvokeRequired ) {
                // Invoke runs the handler again on the UI thread and blocks the burn thread until
                // it returns, so progress updates arrive in order.
                Invoke( updateProgressCb, state, bytes, totalBytes );
                return;
            }

            // Gives the integer percentage of bytes over totalBytes: 3000 of 12000 gives 25. A
            // zero total yields 0 instead of dividing by zero.
            int percent = ( int )( totalBytes == 0 ? 0 : bytes * 100 / totalBytes );
            if( state != lastState ) {
                switch( ( ISPState )state ) {
                    case ISPState.Erase:
                        labelState.Text = "Status - Erase Data ...";
                        break;
                    case ISPState.Write:
                        labelState.Text = "Status - Writing Data ...";
                        break;
                    case ISPState.Verify:
                        labelState.Text = "Status - Verifying Data ...";
                        break;
                    case ISPState.Update:
                        labelState.Text = "Status - Updating Data ...";
                        break;
                    case ISPState.WaitReconnect:
                        labelState.Text = "Status - Waiting Device Reconnecting ...";
                        break;
                    case ISPState.Completed:
                    case ISPState.ReConnectError:
                        labelState.Text = "Please restart the system to complete firmware update process.";
                        updateSuccess = true;
                        labelPercent.Visible = false;
                        buttonOK.Visible = true;
                        // These states return before lastState is recorded, so a repeat of them
                        // runs this branch again.
                        return;
                    default:
                        labelState.Text = "Error: firmware update failed (code: " + state.ToString() + ")";
                        labelPercent.Visible = false;
                        buttonOK.Visible = true;
                        return;
                }
                lastState = state;
            }
            if( lastPercent != percent ) {
                progressBar1.Value = percent;
                labelPercent.Visible = true;
                labelPercent.Text = percent.ToString() + "% Complete";
                lastPercent = percent;
            }
        }

        private void BurnFWThread() {
            DFS100.UpdateFwBurnBinFile( updateProgressCb );
        }

        private void onFormShown( object sender, EventArgs e ) {
            try {
                burnThread = new Thread( new ThreadStart( this.BurnFWThread ) );
                burnThread.Priority = ThreadPriority.Highest;
                burnThread.Start();
            }
            catch( Exception ex ) {
                MessageBox.Show( ex.ToString(), "Update Firmware Failed" );
                Close();
            }
        }

        private void onOKClick( object sender, EventArgs e ) {
            if( updateSuccess ) {
                Application.Exit();
                DialogResult = DialogResult.OK;
            }
            Close();
        }

    }
}
