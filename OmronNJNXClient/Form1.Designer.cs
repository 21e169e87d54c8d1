namespace OmronNJNXClient
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Compolet1 = new OMRON.Compolet.CIP.NJCompolet(this.components);
            this.SuspendLayout();
            // 
            // Compolet1
            // 
            this.Compolet1.Active = false;
            this.Compolet1.ConnectionType = OMRON.Compolet.CIP.ConnectionType.UCMM;
            this.Compolet1.DontFragment = false;
            this.Compolet1.HeartBeatTimer = 0;
            this.Compolet1.LocalPort = 2;
            this.Compolet1.PeerAddress = "";
            this.Compolet1.ReceiveTimeLimit = ((long)(750));
            this.Compolet1.RoutePath = "";
            this.Compolet1.UseRoutePath = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 274);
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.ResumeLayout(false);

        }

        private OMRON.Compolet.CIP.NJCompolet Compolet1;
    }
}
