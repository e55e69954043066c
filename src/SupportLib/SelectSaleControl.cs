/*
 * Lets the user pick one sale out of several. The Accessibilities setter keeps the list and fills
 * a list box with one row per sale. A click on the button or a double-click on a row passes the
 * chosen item to AccessibilitySelected. Rows are added in list order, so a row index is also the
 * index of its item in the stored list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SupportLib
{
    /// <summary>
    /// Выбор покупки, когда для продукта их несколько: список покупок и кнопка "Выбрать".
    /// </summary>
    public class SelectSaleControl : XtraUserControl
    {
        private readonly ListBox salesListBox;
        private readonly SimpleButton selectButton;
        private List<SaleHardwareAccessibility> accessibilities = new List<SaleHardwareAccessibility>();

        /// <summary>
        /// Действие, получающее выбранную покупку
        /// </summary>
        public Action<SaleHardwareAccessibility> AccessibilitySelected { get; set; }

        /// <summary>
        /// Покупки, из которых выбирает пользователь (первая выбрана сразу)
        /// </summary>
        public List<SaleHardwareAccessibility> Accessibilities
        {
            get { return accessibilities; }
            set
            {
                accessibilities = value;
                salesListBox.Items.Clear();
                foreach (SaleHardwareAccessibility accessibility in value)
                    salesListBox.Items.Add(string.Format("{0} от {1:d}", accessibility.Sale.ProductPackName, accessibility.Sale.SaleDate));
                if (salesListBox.Items.Count > 0)
                    salesListBox.SelectedIndex = 0;
            }
        }

        public SelectSaleControl()
        {
            salesListBox = new ListBox();
            salesListBox.Dock = DockStyle.Fill;
            salesListBox.DoubleClick += OnSelectClick;
            selectButton = new SimpleButton();
            selectButton.Dock = DockStyle.Bottom;
            selectButton.Text = "Выбрать";
            selectButton.Click += OnSelectClick;
            Controls.Add(salesListBox);
            Controls.Add(selectButton);
            Appearance.BackColor = Color.White;
            Name = "SelectSaleControl";
        }

        private void OnSelectClick(object sender, EventArgs e)
        {
            // Nothing happens when no row is selected (index -1) or when no handler is set.
            if (salesListBox.SelectedIndex >= 0 && AccessibilitySelected != null)
                AccessibilitySelected(accessibilities[salesListBox.SelectedIndex]);
        }
    }
}
