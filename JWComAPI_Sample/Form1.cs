/*
 * Builds a small window around an ActiveX control, AxJwComApi1, with five buttons, a label, a text
 * box and a one-second timer. When the form loads, it sets the control's TagList. The buttons call
 * the control's Open, Close and TagSelectDialog, and two of them start and stop the timer. While
 * the timer runs, each tick copies the tag name and value at position 0 from the control into the
 * label and the text box. Closing the form calls Close on the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace JWComAPI_Sample
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Form1 : Form
    {
        /// <summary>
        /// Owns the non-control components; Timer1 is created with this container, so Dispose
        /// releases the timer through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Backing fields for Timer1 and Button1 to Button5; each property setter moves that
        /// object's event handler whenever its field changes.
        /// </summary>
        [AccessedThroughProperty("Timer1")]
        private Timer withEventsField__Timer1;
        [AccessedThroughProperty("Button1")]
        private Button withEventsField__Button1;
        [AccessedThroughProperty("Button2")]
        private Button withEventsField__Button2;
        [AccessedThroughProperty("Button3")]
        private Button withEventsField__Button3;
        [AccessedThroughProperty("Button4")]
        private Button withEventsField__Button4;
        [AccessedThroughProperty("Button5")]
        private Button withEventsField__Button5;
        /// <summary>
        /// Weak references to every Form1 instance, shared by all instances and guarded by a lock;
        /// weak references do not keep closed forms from being collected.
        /// </summary>
        private static List<System.WeakReference> __ENCList = new List<System.WeakReference>();

        [System.Diagnostics.DebuggerNonUserCode()]
        public Form1()
        {
            // Handlers are attached before InitializeComponent, so they are in place before the
            // form can be shown.
            Load += Form1_Load;
            FormClosed += Form1_FormClosed;
            __ENCAddToList(this);
            InitializeComponent();
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        private static void __ENCAddToList(object value)
        {
            int i;
            int loopTo;
            List<System.WeakReference> monitorTemp = __ENCList;
            Boolean lockTaken = false;
            try
            {
                // lockTaken lets the finally block release the monitor only if Enter actually took
                // it.
                System.Threading.Monitor.Enter(monitorTemp, ref lockTaken);
                // Dead entries are purged only when the list is full, so the scan runs at growth
                // points rather than on every add.
                if (__ENCList.Count == __ENCList.Capacity)
                {
                    int j = 0;
                    loopTo = __ENCList.Count - 1;
                    // i visits every entry and j marks the next free slot for a live one; for
                    // [alive, dead, alive, dead] at capacity 4, the two live entries end in slots
                    // 0 and 1 with j = 2.
                    for (i = 0; i <= loopTo; i++)
                    {
                        System.WeakReference w = __ENCList[i];
                        if (w.IsAlive)
                        {
                            if (i != j)
                                __ENCList[j] = __ENCList[i];
                            j += 1;
                        }
                    }
                    // Continuing the example, RemoveRange(2, 2) drops the tail and leaves Count 2.
                    __ENCList.RemoveRange(j, __ENCList.Count - j);
                    // Capacity shrinks to the live count (0 if none survive), so the Add below
                    // grows the list again.
                    __ENCList.Capacity = __ENCList.Count;
                }
                __ENCList.Add(new System.WeakReference(value));
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(monitorTemp);
            }
        }

        // Form をオーバーライドしてコンポーネント一覧をクリーンアップします。
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Disposes the container only on explicit disposal and only if it was created.
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // In finally so the base Form disposal still runs if disposing the container
                // throws.
                base.Dispose(disposing);
            }
        }


        // メモ :   以下のプロシージャは Windows Form デザイナで必要です。
    // 変更するには、Windows Form デザイナを使用してください。  
    // コード エディタは使わないでください。
    [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            AxJwComApi1 = new AxJWCOMAPILib.AxJwComApi();
            Timer1 = new System.Windows.Forms.Timer(components);
            Button1 = new System.Windows.Forms.Button();
            Button2 = new System.Windows.Forms.Button();
            Label1 = new System.Windows.Forms.Label();
            Button3 = new System.Windows.Forms.Button();
            Button4 = new System.Windows.Forms.Button();
            Button5 = new System.Windows.Forms.Button();
            TextBox1 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)AxJwComApi1).BeginInit();
            SuspendLayout();
            AxJwComApi1.Enabled = true;
            AxJwComApi1.Location = new System.Drawing.Point(145, 135);
            AxJwComApi1.Name = "AxJwComApi1";
            AxJwComApi1.OcxState = (System.Windows.Forms.AxHost.State)(resources.GetObject("AxJwComApi1.OcxState"));
            AxJwComApi1.Size = new System.Drawing.Size(24, 24);
            AxJwComApi1.TabIndex = 0;
            Timer1.Interval = 1000;
            Button1.Location = new System.Drawing.Point(11, 53);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(111, 43);
            Button1.TabIndex = 1;
            Button1.Text = "TimerON";
            Button1.UseVisualStyleBackColor = true;
            Button2.Location = new System.Drawing.Point(128, 53);
            Button2.Name = "Button2";
            Button2.Size = new System.Drawing.Size(105, 43);
            Button2.TabIndex = 2;
            Button2.Text = "TimerOFF";
            Button2.UseVisualStyleBackColor = true;
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(12, 120);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(38, 12);
            Label1.TabIndex = 3;
            Label1.Text = "Label1";
            Button3.Location = new System.Drawing.Point(11, 12);
            Button3.Name = "Button3";
            Button3.Size = new System.Drawing.Size(111, 35);
            Button3.TabIndex = 4;
            Button3.Text = "サーバ接続";
            Button3.UseVisualStyleBackColor = true;
            Button4.Location = new System.Drawing.Point(239, 12);
            Button4.Name = "Button4";
            Button4.Size = new System.Drawing.Size(105, 34);
            Button4.TabIndex = 5;
            Button4.Text = "サーバ切断";
            Button4.UseVisualStyleBackColor = true;
            Button5.Location = new System.Drawing.Point(128, 13);
            Button5.Name = "Button5";
            Button5.Size = new System.Drawing.Size(105, 34);
            Button5.TabIndex = 6;
            Button5.Text = "タグ選択ダイアログ";
            Button5.UseVisualStyleBackColor = true;
            TextBox1.Location = new System.Drawing.Point(12, 135);
            TextBox1.Name = "TextBox1";
            TextBox1.Size = new System.Drawing.Size(110, 19);
            TextBox1.TabIndex = 7;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(351, 168);
            Controls.Add(TextBox1);
            Controls.Add(Button5);
            Controls.Add(Button4);
            Controls.Add(Button3);
            Controls.Add(Label1);
            Controls.Add(Button2);
            Controls.Add(Button1);
            Controls.Add(AxJwComApi1);
            this.Name = "Form1";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)AxJwComApi1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Unlike Timer1 and the buttons, assigning this property wires no handler; like theirs,
        /// its setter is synchronized on the form instance.
        /// </summary>
        internal virtual AxJWCOMAPILib.AxJwComApi AxJwComApi1 { get; [System.Diagnostics.DebuggerNonUserCode()] [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Timer Timer1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return withEventsField__Timer1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate for the same method on the same form compares equal to the one
                // attached earlier, so the -= below removes that subscription.
                var value_EventHandler = new System.EventHandler(Timer1_Tick);
                // Detaches from the old timer first, so replacing the timer or setting it to null
                // leaves no handler behind on the old one.
                if (withEventsField__Timer1 is object)
                {
                    withEventsField__Timer1.Tick -= value_EventHandler;
                }
                withEventsField__Timer1 = value;
                // Tick is wired only when the new value is not null; assigning null just detaches.
                if (withEventsField__Timer1 is object)
                {
                    withEventsField__Timer1.Tick += value_EventHandler;
                }
            }
        }
        /// <summary>
        /// Button1 to Button5 follow the same pattern as Timer1, each moving its own Click handler
        /// from the old button to the new one.
        /// </summary>
        internal virtual Button Button1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return withEventsField__Button1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = new System.EventHandler(Button1_Click);
                if (withEventsField__Button1 is object)
                {
                    withEventsField__Button1.Click -= value_Click;
                }

                withEventsField__Button1 = value;
                if (withEventsField__Button1 is object)
                {
                    withEventsField__Button1.Click += value_Click;
                }
            }
        }
        internal virtual Button Button2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return withEventsField__Button2;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var value_Click = new System.EventHandler(Button2_Click);
                if (withEventsField__Button2 is object)
                {
                    withEventsField__Button2.Click -= value_Click;
                }

                withEventsField__Button2 = value;
                if (withEventsField__Button2 is object)
                {
                    withEventsField__Button2.Click += value_Click;
                }
            }
        }
        internal virtual Label Label1 { get; [System.Diagnostics.DebuggerNonUserCode()] [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Button Button3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return withEventsField__Button3;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var value_Click = new System.EventHandler(Button3_Click);
                if (withEventsField__Button3 is object)
                {
                    withEventsField__Button3.Click -= value_Click;
                }

                withEventsField__Button3 = value;
                if (withEventsField__Button3 is object)
                {
                    withEventsField__Button3.Click += value_Click;
                }
            }
        }
        internal virtual Button Button4
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return withEventsField__Button4;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var value_Click = new System.EventHandler(Button4_Click);
                if (withEventsField__Button4 is object)
                {
                    withEventsField__Button4.Click -= value_Click;
                }

                withEventsField__Button4 = value;
                if (withEventsField__Button4 is object)
                {
                    withEventsField__Button4.Click += value_Click;
                }
            }
        }
        internal virtual Button Button5
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return withEventsField__Button5;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var value_Click = new System.EventHandler(Button5_Click);
                if (withEventsField__Button5 is object)
                {
                    withEventsField__Button5.Click -= value_Click;
                }

                withEventsField__Button5 = value;
                if (withEventsField__Button5 is object)
                {
                    withEventsField__Button5.Click += value_Click;
                }
            }
        }
        internal virtual TextBox TextBox1 { get; [System.Diagnostics.DebuggerNonUserCode()] [MethodImpl(MethodImplOptions.Synchronized)] set; }

        /// <summary>
        /// Checks Active so that a repeated click does not call Open again; the timer is enabled
        /// either way, so the first tick comes about 1000 ms later.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            if (!AxJwComApi1.Active)
            {
                AxJwComApi1.Open();
            }

            Timer1.Enabled = true;
        }
        /// <summary>
        /// Stops further ticks; the label and the text box keep the last values read.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            Timer1.Enabled = false;
        }

        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so the controls are set directly.
        /// Conversions.ToString turns the returned value into text; for example, an integer 5
        /// becomes "5".
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            Label1.Text = AxJwComApi1.get_PLCTagName(0);
            TextBox1.Text = Conversions.ToString(AxJwComApi1.get_PLCTagValue(0));
        }

        /// <summary>
        /// Load runs before the form is shown, so TagList is set before any button can call Open.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            AxJwComApi1.TagList = "LOCAL$WORD.AUTO_WORD0$VALUE";
        }

        /// <summary>
        /// Runs after the form has closed, whether or not Open was ever called.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            AxJwComApi1.Close();
        }

        /// <summary>
        /// Unlike Button1_Click, this calls Open without checking Active and does not start the
        /// timer.
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            AxJwComApi1.Open();
        }
        /// <summary>
        /// Leaves Timer1 as it is.
        /// </summary>
        private void Button4_Click(object sender, EventArgs e)
        {
            AxJwComApi1.Close();
        }
        /// <summary>
        /// The dialog's result is not read here.
        /// </summary>
        private void Button5_Click(object sender, EventArgs e)
        {
            AxJwComApi1.TagSelectDialog();
        }
    }
}
