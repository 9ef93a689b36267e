/*
 * Keeps two calorie totals for the page. Each preset button adds the number on its own label to an
 * interim sum, which is echoed in interimTextBox. AddButton_Click then folds that box's text into
 * the final total shown in finalCalorieTextBox. Adding or clearing resets the interim sum to zero
 * and blanks its box, so each batch starts fresh. Both totals live only in this page instance's
 * fields and start at zero.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace NewCalorieTracker
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// Sum of preset clicks since the last Add or Clear; it only drives the display, because
        /// AddButton_Click reads the box text instead.
        /// </summary>
        int interimCalorieValue;
        /// <summary>
        /// Running total committed by AddButton_Click; nothing in this page ever lowers or resets
        /// it.
        /// </summary>
        int finalCalorieValue;

        public MainPage()
        {
            InitializeComponent();

            //set the calor value to 0
            interimCalorieValue = 0;
            finalCalorieValue = 0;

        }

        /// <summary>
        /// Every Add...Calories handler follows this pattern: Convert.ToInt16 parses the button's
        /// Content, so a label that is not a whole number within the Int16 range throws. For
        /// example, clicking buttons labelled 25 and then 100 leaves the interim sum at 125 and the
        /// box showing "125".
        /// </summary>
        private void Add25Calories_Click(object sender, RoutedEventArgs e)
        {
            interimCalorieValue += Convert.ToInt16(Add25Calories.Content);            
            interimTextBox.Text = interimCalorieValue.ToString();
        }

        private void Add50Calories_Click(object sender, RoutedEventArgs e)
        {
            interimCalorieValue += Convert.ToInt16(Add50Calories.Content);
            interimTextBox.Text = interimCalorieValue.ToString();
        }

        private void Add100Calories_Click(object sender, RoutedEventArgs e)
        {
            interimCalorieValue += Convert.ToInt16(Add100Calories.Content);
            interimTextBox.Text = interimCalorieValue.ToString();
        }

        private void Add200Calories_Click(object sender, RoutedEventArgs e)
        {
            interimCalorieValue += Convert.ToInt16(Add200Calories.Content);
            interimTextBox.Text = interimCalorieValue.ToString();
        }

        private void Add300Calories_Click(object sender, RoutedEventArgs e)
        {
            interimCalorieValue += Convert.ToInt16(Add300Calories.Content);
            interimTextBox.Text = interimCalorieValue.ToString();
        }

        private void Add400Calories_Click(object sender, RoutedEventArgs e)
        {
            interimCalorieValue += Convert.ToInt16(Add400Calories.Content);
            interimTextBox.Text = interimCalorieValue.ToString();
        }

        private void Add500Calories_Click(object sender, RoutedEventArgs e)
        {
            interimCalorieValue += Convert.ToInt16(Add500Calories.Content);
            interimTextBox.Text = interimCalorieValue.ToString();
        }

        private void Add600Calories_Click(object sender, RoutedEventArgs e)
        {
            interimCalorieValue += Convert.ToInt16(Add600Calories.Content);
            interimTextBox.Text = interimCalorieValue.ToString();
        }

        private void Add700Calories_Click(object sender, RoutedEventArgs e)
        {
            interimCalorieValue += Convert.ToInt16(Add700Calories.Content);
            interimTextBox.Text = interimCalorieValue.ToString();
        }

        private void Add800Calories_Click(object sender, RoutedEventArgs e)
        {
            interimCalorieValue += Convert.ToInt16(Add800Calories.Content);
            interimTextBox.Text = interimCalorieValue.ToString();
        }

        private void Add900Calories_Click(object sender, RoutedEventArgs e)
        {
            interimCalorieValue += Convert.ToInt16(Add900Calories.Content);
            interimTextBox.Text = interimCalorieValue.ToString();
        }

        private void Add1000Calories_Click(object sender, RoutedEventArgs e)
        {
            interimCalorieValue += Convert.ToInt16(Add1000Calories.Content);
            interimTextBox.Text = interimCalorieValue.ToString();
        }
        
        private void AddButton_Click(object sender, RoutedEventArgs e)
        { 
            int enteredValue;
            // Parses the box text rather than interimCalorieValue, so the box is what counts; the
            // blank " " left by a previous Add or Clear fails to parse, so pressing Add again adds
            // nothing.
            if (int.TryParse(interimTextBox.Text, out enteredValue))
                finalCalorieValue += enteredValue;
            // Refreshed even when parsing failed, so the box always shows the current final total.
            finalCalorieTextBox.Text = finalCalorieValue.ToString();
            // Box and sum are reset together so the next preset click starts again from zero.
            interimTextBox.Text = " ";
            interimCalorieValue = 0;
        }

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            // Discards only the pending batch; the committed final total is left unchanged.
            interimTextBox.Text = " ";
            interimCalorieValue = 0;
        
        }

    }
}
