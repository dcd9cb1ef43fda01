using CYLATRO.Domain.Wawi;
using CYLATRO.Mvvm.Command;
using CYLATRO.Wawi.Contracts.KundenKategorien;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Stammdaten.KundenKategorien.Properties;

namespace CYLATRO.Wawi.Stammdaten.KundenKategorien.Presentation
{
    /// <summary>
    /// Shows the category screen as a dialog. OK saves through the content controller and Cancel
    /// only adds the default button. Title, subtitle and the documentation link come from resource
    /// strings.
    /// </summary>
    public sealed class KundenKategorienDialogController : DialogController<KundenKategorienController>, IKundenKategorienDialogController
    {
        public KundenKategorienDialogController(KundenKategorienController dialogContentController) : base(dialogContentController)
        {
            // The lambda discards the save result; callers that need it use SaveChanges directly.
            DialogCommands.Add(DialogCommandViewModel.OkCommand(new DelegateCommand(() => { SaveChanges(); })));
            DialogCommands.Add(DialogCommandViewModel.CancelCommand());

            HeaderInformation.Title = Resources.Dialog_Header_Title;
            HeaderInformation.SubTitle = Resources.Dialog_Header_Subtitle;
            HeaderInformation.DocumentationLink = Guide.GetDocumentationLink(Resources.Dialog_Header_GuideLink);
        }

        public bool SaveChanges()
        {
            return DialogContentController.SaveChanges();
        }
    }
}
