// Stand-in for the domain assembly: the guide's links and the customer category with its change-tracking model.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Domain.Wawi
{
    public static class Guide
    {
        private const string BaseAddress = "https://handbuch.example.invalid/";

        public static string GetDocumentationLink(string topic)
        {
            return BaseAddress + topic;
        }
    }
}

namespace CYLATRO.Domain.Wawi.KundenKategorie
{
    public class KundenKategorie
    {
        public KundenKategorie(KundenKategorieKey kundenKategorieKey, string name)
        {
            KundenKategorieKey = kundenKategorieKey;
            Name = name;
        }

        public KundenKategorieKey KundenKategorieKey { get; }

        public string Name { get; set; }
    }

    public record KundenKategorienChanges(List<KundenKategorie> Added, List<KundenKategorie> Changed, List<KundenKategorie> Deleted);

    public class KundenKategorienModel : IEnumerable<KundenKategorie>
    {
        private readonly List<KundenKategorie> _kategorien;
        private readonly List<KundenKategorie> _added = new List<KundenKategorie>();
        private readonly List<KundenKategorie> _changed = new List<KundenKategorie>();
        private readonly List<KundenKategorie> _deleted = new List<KundenKategorie>();
        private long _lastTemporaryId;

        public KundenKategorienModel(IEnumerable<KundenKategorie> kategorien)
        {
            _kategorien = kategorien.ToList();
        }

        public KundenKategorie AddEmpty()
        {
            // Stored row ids are positive, so a negative temporary key matches none of them.
            var kategorie = new KundenKategorie(new KundenKategorieKey(--_lastTemporaryId), string.Empty);
            _kategorien.Add(kategorie);
            _added.Add(kategorie);
            return kategorie;
        }

        public void ChangeKategorieName(KundenKategorie kategorie, string name)
        {
            kategorie.Name = name;
            if (!_added.Contains(kategorie) && !_changed.Contains(kategorie))
            {
                _changed.Add(kategorie);
            }
        }

        public void Remove(KundenKategorieKey key)
        {
            var kategorie = _kategorien.First(k => k.KundenKategorieKey == key);
            _kategorien.Remove(kategorie);
            _changed.Remove(kategorie);
            if (!_added.Remove(kategorie))
            {
                _deleted.Add(kategorie);
            }
        }

        public KundenKategorienChanges GetChanges()
        {
            return new KundenKategorienChanges(_added.ToList(), _changed.ToList(), _deleted.ToList());
        }

        public IEnumerator<KundenKategorie> GetEnumerator()
        {
            return _kategorien.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
