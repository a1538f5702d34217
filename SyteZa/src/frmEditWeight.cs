namespace SyteZa {

    public partial class frmEditWeight : System.Windows.Forms.Form {

        public int unitsCount { get; set; }
        private float unitWeight;
        private bool weightEntered;

        public frmEditWeight(float weight) {
            InitializeComponent();
            unitWeight = weight;
        }

        private void ReadWeight() {
            if (!textBoxWeight.Text.Equals(a.bq.bcn()) && double.TryParse(textBoxWeight.Text, out double kilograms)) {
                // Kilograms times 1000 give grams, then divide by unit grams: "3" with unitWeight
                // 250 gives 12 units, "4.5" 18; the conversion rounds to the nearest whole unit.
                // Text that is no number is taken as no weight: the dialog cancels.
                unitsCount = System.Convert.ToInt32(kilograms * 1000 / unitWeight);
                weightEntered = true;
            }
        }

        private void buttonSaveEdit_Click(object sender, System.EventArgs e) {
            ReadWeight();
            if (weightEntered) {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

    }

}
