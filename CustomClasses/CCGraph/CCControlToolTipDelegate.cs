/*
 * Hosts tooltip content that subscribed handlers draw, since the control draws no content of its
 * own. Callers set sgNode, subscribe to toolTip_Load and toolTip_Paint, then call LoadThis to give
 * load handlers a temporary Graphics. OnPaint passes its Graphics, font, bounds and parent to the
 * paint handlers, but only after the WinForms Load event has run. ClearDelegates detaches all
 * handlers at once.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using static CustomClasses.CCGraph._CCGraphSequenceTagTimeBased;

namespace CustomClasses.CCGraph
{
    public class CCControlToolTipDelegate: UserControl
    {
        public SGNode sgNode;
        /// <summary>
        /// Set only by the Load handler; while false, OnPaint returns without raising
        /// toolTip_Paint.
        /// </summary>
        bool loaded = false;
        string[] strArray;
        string title;
        /// <summary>
        /// Backing delegate chains for the two custom events; each stays null while it has no
        /// subscribers.
        /// </summary>
        ToolTip_Delegate loadHandlers;
        ToolTip_Delegate paintHandlers;
        private IContainer components = new Container();
   
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)((byte)224)), ((int)((byte)237)), ((int)((byte)250)));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)((byte)76)), ((int)((byte)76)), ((int)((byte)76)));
            this.Name = "CCControlToolTipTag";
            this.Size = new System.Drawing.Size(145, 260);
            this.Load += new System.EventHandler(this.CCControlToolTipTag_Load);
            this.ResumeLayout(false);

        }


        public void SetLabels(string title, string[] strArray)
        {
            this.strArray = strArray;
            this.title = title;
        }

        #region Specific Events for ToolTips
        public class ToolTipEvent : EventArgs
        {
            public Graphics graphics;
            public Control parentControl;
            public Font font;
            public Rectangle bounds;
            public SGNode node;
        }

        public delegate void ToolTip_Delegate(object sender, ToolTipEvent e);
        public event ToolTip_Delegate toolTip_Load
        {
            add { loadHandlers = (ToolTip_Delegate)Delegate.Combine(loadHandlers, value); }
            // Delegate.Remove yields null once the last handler is removed, which the null checks
            // in the raisers rely on.
            remove { loadHandlers = (ToolTip_Delegate)Delegate.Remove(loadHandlers, value); }
        }
        public void OnToolTip_Load(Object sender, ToolTipEvent args)
        {
            if (loadHandlers != null)
            {
                loadHandlers(sender, args);
            }
        }
        //Paint
        public event ToolTip_Delegate toolTip_Paint
        {
            add { paintHandlers = (ToolTip_Delegate)Delegate.Combine(paintHandlers, value); }
            remove { paintHandlers = (ToolTip_Delegate)Delegate.Remove(paintHandlers, value); }
        }


        public void OnToolTip_Paint(Object sender, ToolTipEvent args)
        {
            if (paintHandlers != null)
            {
                paintHandlers(sender, args);
            }
        }

        #endregion
        #region Paint

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (!loaded) return;
            ToolTipEvent args = new ToolTipEvent();
            args.node = sgNode;
            args.font = this.Font;
            args.graphics = g;
            // Bounds is in the parent's coordinates, so its Location is this control's offset
            // within the parent rather than 0,0.
            args.bounds = this.Bounds;
            args.parentControl = this.Parent;
            OnToolTip_Paint(this, args);
        }

        public void LoadThis()
        {
            // This Graphics lives only for the handler calls and is disposed after them; bounds
            // stays at its default empty rectangle here.
            Graphics g = this.CreateGraphics();
            ToolTipEvent args = new ToolTipEvent();
            args.node = sgNode;
            args.graphics = g;
            args.font = this.Font;
            args.parentControl = this.Parent;
            OnToolTip_Load(this, args);
            g.Dispose();
        }

        #endregion

        public CCControlToolTipDelegate()
        {
            InitializeComponent();
        }

        private void CCControlToolTipTag_Load(object sender, EventArgs e)
        {
            Graphics g = this.CreateGraphics();
            g.Dispose();
            // Marks the control ready so later OnPaint calls reach the paint handlers.
            loaded = true;
        }

        internal void ClearDelegates()
        {
            // Dropping both chains removes every subscriber at once, instead of unsubscribing each
            // handler.
            loadHandlers = null;
            paintHandlers = null;
            
        }
    }
}
