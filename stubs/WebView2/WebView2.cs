// Replaces the Microsoft.Web.WebView2 browser control (frmVTLogMap), which needs the Windows-only
// WebView2 runtime and cannot run on Mono. This stand-in draws no page: it shows the address it is
// sent to through Source. Only the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control, ISupportInitialize
    {
        readonly Label address = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        Uri source;

        public WebView2()
        {
            Controls.Add(address);
        }

        /// <summary>The page shown; setting it shows its address.</summary>
        public Uri Source
        {
            get => source;
            set
            {
                source = value;
                address.Text = value?.ToString() ?? string.Empty;
            }
        }

        public bool AllowExternalDrop { get; set; }

        public CoreWebView2CreationProperties CreationProperties { get; set; }

        public Color DefaultBackgroundColor
        {
            get => BackColor;
            set => BackColor = value;
        }

        public double ZoomFactor { get; set; } = 1D;

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2CreationProperties
    {
    }
}
