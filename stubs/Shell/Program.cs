// Stand-in for the program's shell: loads the module, shows its dialog on the console and takes typed commands.
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using CYLATRO.Data.Contracts.Annotations;
using CYLATRO.Data.DataGateway;
using CYLATRO.Data.DataGateway.Contracts;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.KundenKategorien;
using CYLATRO.Wawi.Contracts.ListView;
using CYLATRO.Wawi.Stammdaten.KundenKategorien;
using CYLATRO.Wawi.Stammdaten.KundenKategorien.Presentation;
using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Shell
{
    public static class Program
    {
        public static IServiceProvider CreateContainer(string databaseFile)
        {
            var services = new ServiceCollection();
            services.AddSingleton<IKundenKategorienDataGateway>(new SqliteKundenKategorienDataGateway(databaseFile));
            services.AddTransient(typeof(IListViewController<>), typeof(ListViewController<>));
            new KundenKategorienModule(new ServiceCollectionTypeRegistrar(services)).Initialize();
            return services.BuildServiceProvider();
        }

        public static void Main(string[] args)
        {
            Console.WriteLine("Lade Modul " + KundenKategorienModule.Name + " aus " + KundenKategorienModule.FileName);
            var dialog = CreateContainer(args.Length > 0 ? args[0] : "kundenkategorien.db").GetRequiredService<IKundenKategorienDialogController>();
            Console.WriteLine(dialog.HeaderInformation.Title);
            Console.WriteLine(dialog.HeaderInformation.SubTitle);
            Console.WriteLine("Hilfe: " + dialog.HeaderInformation.DocumentationLink);
            Console.WriteLine("Schaltflächen: " + string.Join(", ", dialog.DialogCommands.Select(c => c.Caption)));
            dialog.InitializeContent();
            var content = (KundenKategorienViewModel)dialog.ContentViewModel;
            var rows = content.ListViewModel.Rows;
            var columns = typeof(KundenKategorieItemViewModel).GetProperties()
                .Where(p => p.GetCustomAttribute<ListViewColumnSettingsAttribute>()?.Visible == true)
                .OrderBy(p => p.GetCustomAttribute<ListViewColumnSettingsAttribute>().Position).ToList();
            var title = "Nr | " + string.Join(" | ", columns.Select(p => p.GetCustomAttribute<DisplayAttribute>().GetName()));
            string line;
            do
            {
                Console.WriteLine(title);
                for (int i = 0; i < rows.Count; i++)
                {
                    Console.WriteLine((i + 1) + " | " + string.Join(" | ", columns.Select(p => p.GetValue(rows[i]))));
                }
                line = Console.ReadLine();
                var words = (line ?? string.Empty).Split(' ', StringSplitOptions.RemoveEmptyEntries);
                var button = dialog.DialogCommands.FirstOrDefault(c => c.Caption == line?.Trim());
                if (button != null)
                {
                    button.Command?.Execute(null);
                    break;
                }
                else if (words.Length == 0)
                {
                    continue;
                }
                else if (words[0] == "add")
                {
                    content.Commands.AddKundenKategorieCommand.Execute(null);
                }
                else if (words[0] == "name")
                {
                    rows[int.Parse(words[1]) - 1].Name = words.Length > 2 ? string.Join(" ", words.Skip(2)) : null;
                }
                else if (words[0] == "delete")
                {
                    var selection = words.Skip(1).Select(w => rows[int.Parse(w) - 1]).ToList();
                    if (content.Commands.DeleteKundenKategorienCommand.CanExecute(selection))
                    {
                        content.Commands.DeleteKundenKategorienCommand.Execute(selection);
                    }
                    else
                    {
                        Console.WriteLine("Keine Zeile ausgewählt.");
                    }
                }
                else if (words[0] == "save")
                {
                    content.Commands.SaveKundenKategorieCommand.Execute(null);
                }
                else
                {
                    Console.WriteLine("Befehle: add, name ZEILE TEXT, delete ZEILE..., save, OK, Abbrechen");
                }
            }
            while (line != null);
        }
    }
}
