using System;
using System.Windows.Controls;
using NewCalorieTracker;
using Xunit;

// Application.Current is one per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NewCalorieTracker.Tests
{
    public class MainPageTests
    {
        // Starts the app as the phone does, and returns the page it shows.
        static MainPage Start(out App app)
        {
            app = new App();
            app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            // Navigate turns a failure into the NavigationFailed event rather than throwing, so a
            // page that can't be built shows up here as a failed type check on Content.
            return Assert.IsType<MainPage>(app.RootFrame.Content);
        }

        static void Tap(MainPage page, string button)
        {
            ((Button)page.FindName(button)).Tap();
        }

        static TextBox Box(MainPage page)
        {
            // FindName searches only LoadedElements by x:Name; a misspelt name returns null, which
            // this cast lets through, so the test fails later with a NullReferenceException.
            return (TextBox)page.FindName("interimTextBox");
        }

        static string Total(MainPage page)
        {
            return ((TextBlock)page.FindName("finalCalorieTextBox")).Text;
        }

        [Fact]
        public void StartShowsMainPageAsTheRootVisual()
        {
            // The splash screen stays up until the first navigation.
            Assert.Null(new App().RootVisual);
            var page = Start(out var app);

            Assert.Same(app.RootFrame, app.RootVisual);
            Assert.Equal(" ", Box(page).Text);
            Assert.Equal("0", Total(page));
        }

        [Fact]
        public void EachPresetAddsItsOwnLabel()
        {
            var page = Start(out _);
            var subtotal = 0;
            // The box is expected to show the running sum: 25, then 75, then 175, and so on up to
            // 5775.
            foreach (var amount in new[] { 25, 50, 100, 200, 300, 400, 500, 600, 700, 800, 900, 1000 })
            {
                Tap(page, "Add" + amount + "Calories");
                subtotal += amount;
                Assert.Equal(subtotal.ToString(), Box(page).Text);
            }
        }

        [Fact]
        public void AddTotalsTheBoxTappedOrTypedAndIgnoresText()
        {
            var page = Start(out _);
            Tap(page, "Add25Calories");
            Tap(page, "Add200Calories");
            Tap(page, "AddButton");
            Assert.Equal("225", Total(page));
            Assert.Equal(" ", Box(page).Text);

            Box(page).Text = "300";
            Tap(page, "AddButton");
            Assert.Equal("525", Total(page));

            // "abc" can't be read as a number, so the total is expected to stay 525 while the box
            // is still reset.
            Box(page).Text = "abc";
            Tap(page, "AddButton");
            Assert.Equal("525", Total(page));
            Assert.Equal(" ", Box(page).Text);
        }

        [Fact]
        public void ClearResetsTheSubtotalAndKeepsTheTotal()
        {
            var page = Start(out _);
            Tap(page, "Add25Calories");
            Tap(page, "AddButton");
            Tap(page, "Add50Calories");
            Tap(page, "ClearButton");
            Assert.Equal(" ", Box(page).Text);
            Assert.Equal("25", Total(page));

            // After Clear the subtotal starts again from zero, so this shows 100 rather than 150.
            Tap(page, "Add100Calories");
            Assert.Equal("100", Box(page).Text);
        }
    }
}
