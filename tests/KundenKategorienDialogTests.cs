/*
 * Drives the customer-category dialog end to end: each test builds a container over its own
 * temporary database file, opens the dialog's content, edits rows and runs commands, then opens a
 * fresh dialog over the same file to see what was stored. Open overwrites _dialog, so header,
 * button and SaveChanges calls go to the most recently opened dialog, which need not own the
 * content being edited.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Reflection;
using CYLATRO.Shell;
using CYLATRO.Wawi.Contracts.KundenKategorien;
using CYLATRO.Wawi.Stammdaten.KundenKategorien.Presentation;
using CYLATRO.Wawi.Stammdaten.KundenKategorien.Properties;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace CYLATRO.Wawi.Stammdaten.KundenKategorien.Tests
{
    public class KundenKategorienDialogTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own empty file, which
        /// Dispose deletes again.
        /// </summary>
        private readonly string _file = Path.GetTempFileName();
        private IKundenKategorienDialogController _dialog;

        public void Dispose()
        {
            File.Delete(_file);
        }

        /// <summary>
        /// Builds a new container on each call, so a second call gives an independent dialog that
        /// sees only what has been saved to the file.
        /// </summary>
        private KundenKategorienViewModel Open()
        {
            _dialog = Program.CreateContainer(_file).GetRequiredService<IKundenKategorienDialogController>();
            _dialog.InitializeContent();
            return (KundenKategorienViewModel)_dialog.ContentViewModel;
        }

        private static string[] Names(KundenKategorienViewModel content)
        {
            return content.ListViewModel.Rows.Select(r => r.Name).ToArray();
        }

        /// <summary>
        /// Each name is set on the last row, so this relies on the add command appending its row;
        /// the closing save writes the names to the file for later Open calls.
        /// </summary>
        private KundenKategorienViewModel Seed(params string[] names)
        {
            var content = Open();
            foreach (var name in names)
            {
                content.Commands.AddKundenKategorieCommand.Execute(null);
                content.ListViewModel.Rows.Last().Name = name;
            }
            content.Commands.SaveKundenKategorieCommand.Execute(null);
            return content;
        }

        [Fact]
        public void Dialog_CarriesHeaderFromResourcesAndBothButtons()
        {
            Open();
            Assert.Equal(Resources.Dialog_Header_Title, _dialog.HeaderInformation.Title);
            Assert.Equal(Resources.Dialog_Header_Subtitle, _dialog.HeaderInformation.SubTitle);
            // Only the end is checked, so this test does not fix the base part of the link.
            Assert.EndsWith("/" + Resources.Dialog_Header_GuideLink, _dialog.HeaderInformation.DocumentationLink);
            Assert.Equal(new[] { "OK", "Abbrechen" }, _dialog.DialogCommands.Select(c => c.Caption));
            var column = typeof(KundenKategorieItemViewModel).GetProperty("Name").GetCustomAttribute<DisplayAttribute>();
            Assert.Equal(Resources.Columns_Beschreibung_Name, column.GetName());
        }

        [Fact]
        public void AddedRows_AreEmpty_AndEditedNamesAreStoredBySaveAndOk()
        {
            var content = Open();
            content.Commands.AddKundenKategorieCommand.Execute(null);
            Assert.Equal(new[] { "" }, Names(content));
            // Seed opens a new dialog, so the empty row added above was never saved and does not
            // appear.
            content = Seed("A", "B");
            Assert.Equal(new[] { "A", "B" }, Names(content));
            content.ListViewModel.Rows[0].Name = "C";
            _dialog.DialogCommands.Single(c => c.Caption == "OK").Command.Execute(null);
            Assert.Equal(new[] { "C", "B" }, Names(Open()));
        }

        [Fact]
        public void RenamingToTheSameName_StoresNothing()
        {
            var content = Seed("A");
            Open().ListViewModel.Rows[0].Name = "B";
            Assert.True(_dialog.SaveChanges());
            // The first dialog still shows A, so setting A again is no change for it; its save
            // writes nothing and the B stored by the second dialog stays.
            content.ListViewModel.Rows[0].Name = "A";
            content.Commands.SaveKundenKategorieCommand.Execute(null);
            Assert.Equal(new[] { "B" }, Names(Open()));
        }

        [Fact]
        public void Delete_RemovesSelectedRows_AndNeedsASelection()
        {
            var content = Seed("A", "B", "C");
            var rows = content.ListViewModel.Rows;
            var delete = content.Commands.DeleteKundenKategorienCommand;
            Assert.False(delete.CanExecute(null));
            Assert.False(delete.CanExecute(new KundenKategorieItemViewModel[0]));
            delete.Execute(new[] { rows[0], rows[2] });
            // A row that is added and then deleted before saving must not reach the file either.
            content.Commands.AddKundenKategorieCommand.Execute(null);
            rows.Last().Name = "X";
            delete.Execute(new[] { rows.Last() });
            Assert.Equal(new[] { "B" }, Names(content));
            content.Commands.SaveKundenKategorieCommand.Execute(null);
            Assert.Equal(new[] { "B" }, Names(Open()));
        }

        [Fact]
        public void Abbrechen_StoresNothing_AndRefreshDropsUnsavedEdits()
        {
            var content = Seed("A");
            content.ListViewModel.Rows[0].Name = "B";
            content.Commands.AddKundenKategorieCommand.Execute(null);
            // The cancel button may carry no command, hence the null check.
            _dialog.DialogCommands.Single(c => c.Caption == "Abbrechen").Command?.Execute(null);
            // Initializing the same dialog again is expected to reload its rows, dropping both the
            // rename to B and the added row.
            _dialog.InitializeContent();
            Assert.Equal(new[] { "A" }, Names(content));
            Assert.Equal(new[] { "A" }, Names(Open()));
        }

        [Fact]
        public void RefusedSave_ReturnsFalse_WritesNothing_AndKeepsEdits()
        {
            var content = Seed("A", "B");
            content.ListViewModel.Rows[0].Name = "C";
            content.ListViewModel.Rows[1].Name = null;
            // The null name cannot be stored, so the whole save fails: the rename of the first row
            // to C is not written either, while both edits stay visible in the open dialog.
            Assert.False(_dialog.SaveChanges());
            Assert.Equal(new[] { "C", null }, Names(content));
            Assert.Equal(new[] { "A", "B" }, Names(Open()));
        }
    }
}
