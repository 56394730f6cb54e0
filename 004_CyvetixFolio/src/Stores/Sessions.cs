/*
 * Store of Session records backed by a FolioSource. It looks up an ID by scanning GetAll(), and
 * its change hook only calls the base.
 */
using Cyvetix.Folio.Models;
using Cymetra;
using System.Linq;

namespace Cyvetix.Folio.Stores {
    public class Sessions : Store<Session> {

        public Sessions() : base(new FolioSource()) {
        }

        public Session GetById(int id) {
            return GetAll().Where(p => p.ID == id).FirstOrDefault();
        }

        protected override void OnStoreChanged() {
            base.OnStoreChanged();
        }
    }
}
