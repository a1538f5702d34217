/*
 * Shows a borderless window with a WebView2 map of the driver's current city above read-only boxes
 * for job, location, unit and driver. The constructor only stores the strings; Load copies them
 * into the text boxes and navigates to the city map. A check box switches between the city map and
 * a route map, and every address is built by joining VTLogMapBaseLink with country and city
 * strings. When a route cannot be shown, the handler unchecks the box, which sends the view back
 * to the city map.
 */
using Microsoft.Web.WebView2.WinForms;
using SyteZa.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyteZa
{
    public partial class frmVTLogMap : Form
    {
        /// <summary>
        /// Designer components; Dispose frees them when non-null.
        /// </summary>
        private IContainer components = null;
        private TableLayoutPanel vtLogMapTable;
        private WebView2 vtLogMapWebView2;
        private GroupBox vtLogMapGroupBox;
        private TableLayoutPanel vtLogMapControlsTable;
        private Label citiesLabel;
        private Label currentLocationLabel;
        private Label unitLabel;
        private Label driverLabel;
        private TextBox currentLocationTextBox;
        private TextBox currentJobTextBox;
        private TextBox unitIDTextBox;
        private TextBox driverNameTextBox;
        private Label autoritiesLabel;
        private Button vtLogCloseButton;
        private CheckBox enableMapCheckBox;

        private string _unitID = string.Empty;
        private string _driverName = string.Empty;
        /// <summary>
        /// The constructor replaces this default, and a null current country makes the Equals call
        /// in ShowRouteToDestination throw once the route box is checked.
        /// </summary>
        private string _currentCountry = string.Empty;
        private string _currentCity = string.Empty;
        private string _currentLocation = string.Empty;
        private string _currentJob = string.Empty;
        private string _routeCountry = string.Empty;
        private string _routeCity = string.Empty;
        /// <summary>
        /// Read once when the form is constructed; every map and route address starts with it.
        /// </summary>
        private readonly string _vtLogMapBasePath = GlobalConstants.VTLogMapBaseLink;
        /// <summary>
        /// Holds only the last city-map address; route addresses are assigned to Source without
        /// being stored.
        /// </summary>
        private string _vtLogMapLink = string.Empty;

        /// <summary>
        /// routeCountry and routeCity are optional. When routeCountry is null or empty, the route
        /// toggle shows an error and unchecks itself.
        /// </summary>
        public frmVTLogMap(string unitID, string driverName, string currentCountry, string currentCity, string currentLocation, string currentJob, string routeCountry = null, string routeCity = null)
        {
            // The controls exist before the fields are set, which is fine because nothing reads
            // the fields until Load.
            InitializeComponent();

            _unitID = unitID;
            _driverName = driverName;
            _currentCountry = currentCountry;
            _currentCity = currentCity;
            _currentLocation = currentLocation;
            _currentJob = currentJob;
            // These two may be null because of the parameter defaults, unlike the other stored
            // strings.
            _routeCountry = routeCountry;
            _routeCity = routeCity;
        }
        /// <summary>
        /// The text boxes are filled first, then the city map is set as Source, which also starts
        /// WebView2 initialisation.
        /// </summary>
        private void FrmVTLogMap_Load(object sender, EventArgs e)
        {
            LoadMapInfo();
            CompleteMapAddress();
        }
        private void VtLogCloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void EnableMapCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the box from code re-enters this handler. For example, a failed route
            // check sets Checked to false, this handler runs the else branch, and the city map is
            // loaded again.
            if (enableMapCheckBox.Checked)
            {
                ShowRouteToDestination();
            }
            else
            {
                // Unchecking returns to the plain map of the current city.
                CompleteMapAddress();
            }
        }
        private void CompleteMapAddress()
        {
            // Example: country "de" and city "berlin" give the base link + "de" + SlashLabel +
            // "berlin". new Uri throws if the result is not an absolute URI.
            _vtLogMapLink = _vtLogMapBasePath + _currentCountry + GlobalConstants.SlashLabel + _currentCity;
            vtLogMapWebView2.Source = new Uri(_vtLogMapLink);
        }
        private void LoadMapInfo() 
        {
            // The text boxes are read-only in the designer, so these values are shown but cannot
            // be edited.
            currentJobTextBox.Text = _currentJob;
            currentLocationTextBox.Text = _currentLocation;
            driverNameTextBox.Text = _driverName;
            unitIDTextBox.Text = _unitID;
        }
        /// <summary>
        /// The route is set as Source, like the city map: CoreWebView2 exists only after the control
        /// has finished initialising from the Source set in Load, and Source waits for that.
        /// </summary>
        private void ShowRouteToDestination()
        {
            // Only the route country is tested here, so an empty route city still builds a route
            // address with nothing in the city part of the path.
            if (!string.IsNullOrEmpty(_routeCountry))
            {
                // Routes are drawn only within one country. The instance Equals comparison is
                // ordinal and case-sensitive.
                if (_currentCountry.Equals(_routeCountry))
                {
                    // The destination city goes in the path, and the current city follows
                    // Q_Param_Label.
                    vtLogMapWebView2.Source = new Uri(_vtLogMapBasePath + _currentCountry + GlobalConstants.SlashLabel + _routeCity + GlobalConstants.Q_Param_Label + _currentCity);
                }
                else
                {
                    MessageBox.Show(
                        frmVTLogMapMessages.WrongMapCity,
                        SharedMessages.TitleWarning,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning
                    );
                    // Resets the toggle so it does not stay on while the city map is still shown.
                    enableMapCheckBox.Checked = false;
                }
            }
            else
            {
                MessageBox.Show(
                    frmVTLogMapMessages.EmptyMap,
                    SharedMessages.TitleError,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                // Fires CheckedChanged again, which reloads the current-city map.
                enableMapCheckBox.Checked = false;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the WebView2 in row 0 and the info box in row 1 of the outer table, wraps the
        /// WebView2 in BeginInit and EndInit, and sets no border, so the form has no title bar and
        /// the close button is its visible way out.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVTLogMap));
            this.vtLogMapTable = new System.Windows.Forms.TableLayoutPanel();
            this.vtLogMapGroupBox = new System.Windows.Forms.GroupBox();
            this.vtLogMapControlsTable = new System.Windows.Forms.TableLayoutPanel();
            this.citiesLabel = new System.Windows.Forms.Label();
            this.currentLocationLabel = new System.Windows.Forms.Label();
            this.unitLabel = new System.Windows.Forms.Label();
            this.driverLabel = new System.Windows.Forms.Label();
            this.currentLocationTextBox = new System.Windows.Forms.TextBox();
            this.currentJobTextBox = new System.Windows.Forms.TextBox();
            this.unitIDTextBox = new System.Windows.Forms.TextBox();
            this.driverNameTextBox = new System.Windows.Forms.TextBox();
            this.autoritiesLabel = new System.Windows.Forms.Label();
            this.enableMapCheckBox = new System.Windows.Forms.CheckBox();
            this.vtLogCloseButton = new System.Windows.Forms.Button();
            this.vtLogMapWebView2 = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.vtLogMapTable.SuspendLayout();
            this.vtLogMapGroupBox.SuspendLayout();
            this.vtLogMapControlsTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vtLogMapWebView2)).BeginInit();
            this.SuspendLayout();
            // 
            // vtLogMapTable
            // 
            resources.ApplyResources(this.vtLogMapTable, "vtLogMapTable");
            this.vtLogMapTable.Controls.Add(this.vtLogMapWebView2, 0, 0);
            this.vtLogMapTable.Controls.Add(this.vtLogMapGroupBox, 0, 1);
            this.vtLogMapTable.Name = "vtLogMapTable";
            // 
            // vtLogMapWebView2
            // 
            this.vtLogMapWebView2.AllowExternalDrop = true;
            this.vtLogMapWebView2.CreationProperties = null;
            this.vtLogMapWebView2.DefaultBackgroundColor = System.Drawing.Color.White;
            resources.ApplyResources(this.vtLogMapWebView2, "vtLogMapWebView2");
            this.vtLogMapWebView2.Name = "vtLogMapWebView2";
            this.vtLogMapWebView2.ZoomFactor = 1D;
            // 
            // vtLogMapGroupBox
            // 
            this.vtLogMapGroupBox.Controls.Add(this.vtLogMapControlsTable);
            resources.ApplyResources(this.vtLogMapGroupBox, "vtLogMapGroupBox");
            this.vtLogMapGroupBox.Name = "vtLogMapGroupBox";
            this.vtLogMapGroupBox.TabStop = false;
            // 
            // vtLogMapControlsTable
            // 
            resources.ApplyResources(this.vtLogMapControlsTable, "vtLogMapControlsTable");
            this.vtLogMapControlsTable.Controls.Add(this.citiesLabel, 1, 0);
            this.vtLogMapControlsTable.Controls.Add(this.currentLocationLabel, 2, 0);
            this.vtLogMapControlsTable.Controls.Add(this.unitLabel, 0, 1);
            this.vtLogMapControlsTable.Controls.Add(this.driverLabel, 0, 2);
            this.vtLogMapControlsTable.Controls.Add(this.currentLocationTextBox, 1, 1);
            this.vtLogMapControlsTable.Controls.Add(this.currentJobTextBox, 2, 1);
            this.vtLogMapControlsTable.Controls.Add(this.unitIDTextBox, 1, 2);
            this.vtLogMapControlsTable.Controls.Add(this.driverNameTextBox, 2, 2);
            this.vtLogMapControlsTable.Controls.Add(this.autoritiesLabel, 3, 0);
            this.vtLogMapControlsTable.Controls.Add(this.enableMapCheckBox, 3, 1);
            this.vtLogMapControlsTable.Controls.Add(this.vtLogCloseButton, 5, 1);
            this.vtLogMapControlsTable.Name = "vtLogMapControlsTable";
            // 
            // citiesLabel
            // 
            resources.ApplyResources(this.citiesLabel, "citiesLabel");
            this.citiesLabel.Name = "citiesLabel";
            // 
            // currentLocationLabel
            // 
            resources.ApplyResources(this.currentLocationLabel, "currentLocationLabel");
            this.currentLocationLabel.Name = "currentLocationLabel";
            // 
            // unitLabel
            // 
            resources.ApplyResources(this.unitLabel, "unitLabel");
            this.unitLabel.Name = "unitLabel";
            // 
            // driverLabel
            // 
            resources.ApplyResources(this.driverLabel, "driverLabel");
            this.driverLabel.Name = "driverLabel";
            // 
            // currentLocationTextBox
            // 
            resources.ApplyResources(this.currentLocationTextBox, "currentLocationTextBox");
            this.currentLocationTextBox.Name = "currentLocationTextBox";
            this.currentLocationTextBox.ReadOnly = true;
            // 
            // currentJobTextBox
            // 
            resources.ApplyResources(this.currentJobTextBox, "currentJobTextBox");
            this.currentJobTextBox.Name = "currentJobTextBox";
            this.currentJobTextBox.ReadOnly = true;
            // 
            // unitIDTextBox
            // 
            resources.ApplyResources(this.unitIDTextBox, "unitIDTextBox");
            this.unitIDTextBox.Name = "unitIDTextBox";
            this.unitIDTextBox.ReadOnly = true;
            // 
            // driverNameTextBox
            // 
            resources.ApplyResources(this.driverNameTextBox, "driverNameTextBox");
            this.driverNameTextBox.Name = "driverNameTextBox";
            this.driverNameTextBox.ReadOnly = true;
            // 
            // autoritiesLabel
            // 
            resources.ApplyResources(this.autoritiesLabel, "autoritiesLabel");
            this.autoritiesLabel.Name = "autoritiesLabel";
            // 
            // enableMapCheckBox
            // 
            resources.ApplyResources(this.enableMapCheckBox, "enableMapCheckBox");
            this.enableMapCheckBox.Name = "enableMapCheckBox";
            this.enableMapCheckBox.UseVisualStyleBackColor = true;
            this.enableMapCheckBox.CheckedChanged += new System.EventHandler(this.EnableMapCheckBox_CheckedChanged);
            // 
            // vtLogCloseButton
            // 
            resources.ApplyResources(this.vtLogCloseButton, "vtLogCloseButton");
            this.vtLogCloseButton.Name = "vtLogCloseButton";
            this.vtLogCloseButton.UseVisualStyleBackColor = true;
            this.vtLogCloseButton.Click += new System.EventHandler(this.VtLogCloseButton_Click);
            // 
            // frmVTLogMap
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.vtLogMapTable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmVTLogMap";
            this.Load += new System.EventHandler(this.FrmVTLogMap_Load);
            this.vtLogMapTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vtLogMapWebView2)).EndInit();
            this.vtLogMapGroupBox.ResumeLayout(false);
            this.vtLogMapControlsTable.ResumeLayout(false);
            this.vtLogMapControlsTable.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
