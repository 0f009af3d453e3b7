/*
 * Exercises MainWindow and MainWindowViewModel. Showing the window makes the static Utility model
 * its DataContext and stores the window in wind. TabChange recolours the tabs and swaps their
 * flags. Click_Reader and Click_Save put a note or connection string where the test reads it. The
 * bitmap converters are checked on files, assets and URIs, and a new Task on its defaults.
 */
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Utility.Assets;
using Utility.Models;
using Utility.ViewModels;
using Utility.Views;
using Xunit;

namespace Utility.Tests
{
    public class WindowTests
    {
        [AvaloniaFact]
        public void WindowHandsItselfOverAndMinimisesAndCloses()
        {
            var window = new MainWindow();
            window.Show();
            // The window takes the shared static model, not a fresh one, and registers itself in
            // it.
            Assert.Same(MainWindowViewModel.Utility, window.DataContext);
            Assert.Same(window, MainWindowViewModel.Utility.wind);

            // Minimise and close act on the window passed in. After CloseWindow it is no longer
            // visible.
            MainWindowViewModel.Utility.MinimizedWindow(window);
            Assert.Equal(WindowState.Minimized, window.WindowState);
            MainWindowViewModel.Utility.CloseWindow(window);
            Assert.False(window.IsVisible);
        }

        [Fact]
        public void TabsSwapTheirColoursAndPanels()
        {
            var utility = new MainWindowViewModel();
            // The hardware tab is selected at start.
            Assert.True(utility.IsHardwareTab);

            // The selected tab takes #0d73c6. The other is #298bdb after the first switch, while
            // on return the database colour is read through DatabaseTabColor as #1575c4.
            utility.TabChange("Database");
            Assert.True(utility.IsDatabaseTab);
            Assert.False(utility.IsHardwareTab);
            Assert.Equal(Color.Parse("#0d73c6"), utility.DatabaseTab.Color);
            Assert.Equal(Color.Parse("#298bdb"), utility.HardwareTab.Color);

            utility.TabChange("Hardware");
            Assert.True(utility.IsHardwareTab);
            Assert.Equal(Color.Parse("#0d73c6"), utility.HardwareTab.Color);
            Assert.Equal(Color.Parse("#1575c4"), utility.DatabaseTabColor.Color);
        }

        [Theory]
        [InlineData("Zebra", "Note: run zebra reader exe with wineHq seperately")]
        [InlineData("Honeywell", "Note: under developed")]
        public void ReaderShowsItsNote(string reader, string note)
        {
            // Choosing a reader and clicking shows only that reader's note in AppMessage.
            var utility = new MainWindowViewModel();
            utility.Reader.SelectedType = reader;
            utility.Click_Reader();
            Assert.Equal(note, utility.AppMessage);
        }

        [Theory]
        [InlineData("Sql Server", "SERVER=localhost;DATABASE=nhybernatedb;UID=root;PASSWORD=<password>;")]
        [InlineData("Mysql", "Server=localhost; Port=3306; Database =nhybernatedb; Uid = root; Pwd =<password>;")]
        [InlineData("Oracle", "SERVER=localhost;DATABASE=nhybernatedb;UID=root;PASSWORD=<password>;")]
        public void SaveShowsTheConnectionString(string database, string connectionString)
        {
            // Saving fills ConnectionString from the selected database. Oracle gets the same
            // string as Sql Server.
            var utility = new MainWindowViewModel();
            utility.Db.Selected = database;
            utility.Click_Save();
            Assert.Equal(connectionString, utility.Db.ConnectionString);
        }

        [AvaloniaFact]
        public void ConvertersLoadFilesAndAssets()
        {
            // A relative file, an avares asset, a file URI and PathToBitmapConverter must each
            // load Q.png at 96 by 96. BitmapValueConverter throws NotSupportedException when the
            // target type is Bitmap rather than IImage.
            var culture = CultureInfo.InvariantCulture;
            var fromFile = (Bitmap)BitmapValueConverter.Instance.Convert("Q.png", typeof(IImage), null, culture);
            var fromAsset = (Bitmap)BitmapValueConverter.Instance.Convert("avares://Utility/Assets/Q.png", typeof(IImage), null, culture);
            var fromUri = (Bitmap)BitmapValueConverter.Instance.Convert(new Uri(System.IO.Path.GetFullPath("Q.png")).AbsoluteUri, typeof(IImage), null, culture);
            var fromPath = (Bitmap)new PathToBitmapConverter().Convert("Q.png", typeof(object), null, culture);
            Assert.Equal(new PixelSize(96, 96), fromFile.PixelSize);
            Assert.Equal(new PixelSize(96, 96), fromAsset.PixelSize);
            Assert.Equal(new PixelSize(96, 96), fromUri.PixelSize);
            Assert.Equal(new PixelSize(96, 96), fromPath.PixelSize);
            Assert.Throws<NotSupportedException>(() => BitmapValueConverter.Instance.Convert("Q.png", typeof(Bitmap), null, culture));
        }

        [Fact]
        public void NewTaskGetsItsDefaults()
        {
            // A new Task gets a GUID Id, the Open state and a UTC creation time within the last
            // minute.
            var task = new Utility.Models.Task();
            Assert.True(Guid.TryParse(task.Id, out _));
            Assert.Equal(TaskState.Open, task.State);
            Assert.InRange(task.CreationTime, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow);
        }
    }
}
