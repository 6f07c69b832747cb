using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;

namespace BelraRel.Tests
{
    /// <summary>One test a job of the program, run from the main window as a user runs it.</summary>
    [Collection("ui")]
    public class Jobs
    {
        [Fact]
        public void StartOpensTheMainWindowWithMenuPagesAndRinex211()
        {
            var form = Ui.Open();
            try
            {
                Ui.Do(() =>
                {
                    Assert.Equal("Velsalio Rinex Dönüştürücü v1.0", form.Text);
                    var menu = Ui.Get<RadMenu>(form, "MenuMain");
                    Assert.Equal(new[] { "Dosya", "Seçenekler", "Hakkında", "Çıkış" }, menu.Items.Select(x => x.Text).ToArray());
                    var pages = Ui.Get<RadPageView>(form, "PageViewMain");
                    Assert.Equal(new[] { "Ham Datalar", "Birleştirme", "Harita" }, pages.Pages.Select(x => x.Text).ToArray());
                    Assert.Equal("2.11", Ui.Get<RadDropDownList>(form, "DropDownListRinexVersion").SelectedItem.Text);
                    var versions = Ui.Get<RadMenuItem>(form, "MenuItemRinexVersion").Items.OfType<RadMenuItem>();
                    Assert.Equal(new[] { "2.11" }, versions.Where(x => x.IsChecked).Select(x => x.Text).ToArray());
                    Assert.False((bool)Ui.Settings["UpgradeSettings"]);
                    Assert.Equal("Fluent", ThemeResolutionService.ApplicationThemeName);
                });
            }
            finally { Ui.Close(form); }
        }
    }
}
