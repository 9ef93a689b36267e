// Stand-in for the phone: it launches the app at its start page, passes each line of standard
// input to the page as a tap or as typing, and prints what the page shows. It does the phone's
// part and no more.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NewCalorieTracker;

namespace PhoneHost
{
    static class Program
    {
        static void Main()
        {
            var app = new App();
            app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            var elements = ((FrameworkElement)app.RootFrame.Content).LoadedElements;
            var buttons = elements.OfType<Button>().ToList();
            var box = elements.OfType<TextBox>().First();

            Console.WriteLine("Tap a button: " + string.Join(", ", buttons.Select(b => b.Content))
                + "; or type into the box with: type TEXT");
            Show(elements);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.StartsWith("type "))
                    box.Text = line.Substring(5);
                else
                    buttons.FirstOrDefault(b => Equals(b.Content, line))?.Tap();
                Show(elements);
            }
        }

        // The page's texts in markup order, the text box in brackets so that a blank one shows.
        static void Show(List<object> elements)
        {
            Console.WriteLine(string.Join(" | ", elements
                .Select(e => e is TextBox box ? "[" + box.Text + "]" : (e as TextBlock)?.Text)
                .Where(text => text != null)));
        }
    }
}
