/*
 * Wraps one category entity as an editable grid row. Reads come straight from the entity. Writes
 * go through the shared model, so SaveChanges can later collect them.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Data.Contracts.Annotations;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Domain.Wawi.KundenKategorie;
using CYLATRO.Mvvm.ViewModel;
using CYLATRO.Wawi.Stammdaten.KundenKategorien.Properties;

namespace CYLATRO.Wawi.Stammdaten.KundenKategorien.Presentation
{
    public class KundenKategorieItemViewModel : ViewModelBase
    {
        private readonly KundenKategorienModel _kundenKategorien;

        public KundenKategorieItemViewModel(KundenKategorienModel kundenKategorien, KundenKategorie kundenKategorie)
        {
            _kundenKategorien = kundenKategorien;
            KundenKategorie = kundenKategorie;
        }

        [ListViewColumnSettings(true, true, 0, 350)]
        [Display(ResourceType = typeof(Resources), Name = "Columns_Beschreibung_Name")]
        [Editable(true)]
        public string Name
        {
            get
            {
                return KundenKategorie.Name;
            }

            set
            {
                // string.Equals is ordinal here, so retyping the same text changes nothing and
                // raises no notification.
                if (!string.Equals(KundenKategorie.Name, value))
                {
                    // The model performs the rename, and only then is the change announced to the
                    // grid.
                    _kundenKategorien.ChangeKategorieName(KundenKategorie, value);
                    RaisePropertyChanged(nameof(Name));
                }
            }
        }

        /// <summary>
        /// The key is hidden from property-driven UI by Browsable(false), but Remove in the
        /// controller uses it to find the entity.
        /// </summary>
        [ListViewColumnSettings(false, false, 9999)]
        [Browsable(false)]
        public KundenKategorieKey Id{ get { return KundenKategorie.KundenKategorieKey; } }

        /// <summary>
        /// The entity is fixed at construction, so a row always edits the same object.
        /// </summary>
        private KundenKategorie KundenKategorie { get; }
    }
}
