using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace PlanCreator.Plan
{
    /// <summary>
    /// List of (Sn, BaseId) items with status flags, read from and saved to a file. Every set of
    /// Changed raises Zmena.
    /// </summary>
    public class Plan : IEnumerable<Item>, IPlan
    {
        private eTypZmenyPlanu _typEventu = eTypZmenyPlanu.Others;
        /// <summary>
        /// Stay -1 until a file is read; Nacti then sets the total and the running count sent with
        /// each event.
        /// </summary>
        private int _celkemNacist = -1;
        private int _nacteno = -1;

        private FileInfo _file;
        private bool _changed;

        public int PridaneId { get; private set; }
                
        private bool _sort = true;
        private PlanList _items = new PlanList();
        private TBase _zakladna;

        public Plan(string file)
        {
            _file = new FileInfo(file);
            Load(true);
        }

        public Plan()
        {
        }

        #region ZmenaPlanuEventHandler
        private EventHandler<ZmenaPlanuEventArg> ZmenaPlanuEventHandler;
        public event EventHandler<ZmenaPlanuEventArg> Zmena
        {
            add { ZmenaPlanuEventHandler += value; }
            remove { ZmenaPlanuEventHandler -= value; }
        }
        #endregion

        /// <summary>
        /// Raises Zmena on every set, even to the same value, with the current event type and
        /// counters, so each Add during a read reports progress.
        /// </summary>
        public bool Changed
        {
            get { return _changed; }
            private set
            {
                _changed = value;
                if (ZmenaPlanuEventHandler != null)
                {
                    ZmenaPlanuEventHandler(this, new ZmenaPlanuEventArg(_typEventu, _celkemNacist, _nacteno));
                }
            }
        }

        public TBase Zakladna { set { _zakladna = value; CheckBase(); } }

        /// <summary>
        /// Checks every item against the new base: found items lose EB and get Ok unless another
        /// error flag remains; missing items lose Ok and get EB. Zmena is raised once per item, and
        /// not at all for an empty plan.
        /// </summary>
        private void CheckBase()
        {
            if (_zakladna == null) throw new ArgumentException("Check base - Neni zakladna!");
            for (int i = 0; i < _items.Length; i++)
            {
                Item p = this.GetItem(i);
                if (_zakladna.Contains(new Id(p.BaseId)))
                {
                    p.Status &= ~fItemStatus.EB;
                    if ((p.Status & fItemStatus.Err) == 0)
                        p.Status |= fItemStatus.Ok;
                }
                else
                {
                    if ((p.Status & fItemStatus.Ok) > 0)
                        p.Status &= ~fItemStatus.Ok;
                    p.Status |= fItemStatus.EB;
                }
                this.Changed = true;
            }

        }

        public string FileName
        {
            get
            {
                if (_file == null) return null;
                else return _file.FullName;
            }
            set
            {
                _file = new FileInfo(value);
            }
        }

        public int Count
        {
            get { return _items.Length; }
        }

        public int ErrCount()
        {
            return _items.Count(fItemStatus.Err);
        }

        public int ErrCount(UInt32 sn)
        {
            return _items.Count(sn, fItemStatus.Err);
        }

        public int OkCount
        {
            get { return _items.Count(fItemStatus.Ok); }
        }

        public void Save(string fileName, bool overwrite)
        {
            // Checked before _file is replaced, so a refused save keeps the previous file name.
            if (File.Exists(fileName) && !overwrite) throw new FileIsExistsException();
            _file = new FileInfo(fileName);
            Save(overwrite);
        }

        /// <summary>
        /// _file must already be set. Only Ok items are written; progress counts the items written
        /// against OkCount. An existing file is truncated.
        /// </summary>
        public void Save(bool overwrite)
        {        
            if (_file.Exists && !overwrite)
            {
                throw new FileIsExistsException();
            }

            PlanFileWriter pfw = new PlanFileWriter(_file.FullName);
            int i = 0;
            foreach (Item item in _items)
            {
                if ((item.Status & fItemStatus.Ok) > 0)
                {
                    pfw.Write(item.Sn, item.BaseId);
                    if (ZmenaPlanuEventHandler != null)
                        ZmenaPlanuEventHandler(this, new ZmenaPlanuEventArg(eTypZmenyPlanu.Save, this.OkCount, i++));                    
                }
            }

            pfw.Close();
            _typEventu = eTypZmenyPlanu.Others;
            // A save also drops all import marks before Changed is reset.
            _items.ClearImportStatus();
            Changed = false;
        }

        public void Load(string fileName, bool overwrite)
        {
            if (Changed && !overwrite) throw new ChangedException();
            _file = new FileInfo(fileName);
            Load(overwrite);
        }
        
        private void Load(bool overwrite)
        {
            if (Changed && !overwrite)
            {
                throw new ChangedException();
            }
            // Clear(true) sets Changed to true; it is reset to false only after the file has been
            // read.
            Clear(true);
            _typEventu = eTypZmenyPlanu.Load;
            Nacti(_file.FullName);            
            _typEventu = eTypZmenyPlanu.Others;
            Changed = false;
        }

        public void Clear(bool clearChanged)
        {
            if (Changed && !clearChanged)
            {
                throw new ChangedException();
            }
            _items.Clear();
            Changed = true;
        }

        public void Add(UInt32 sn, Id idx)
        {
            if (idx.Uroven != 6) throw new ArgumentException("BaseIndex must have 6 levels!");
            this.Add(sn, idx.ToByteArray());
        }

        /// <summary>
        /// BaseId must have exactly 6 levels. ES when any item already has this Sn, EB when a base
        /// is set and lacks the id, and Ok only without an error flag.
        /// </summary>
        public void Add(UInt32 sn, byte[] idx)
        {
            if(idx.Length != 6) throw new ArgumentException("BaseIndex must have 6 levels");
            fItemStatus stat = 0;
            if (_items.Contains(sn, fItemStatus.All)) stat |= fItemStatus.ES;
            if (_zakladna != null)
                if (!_zakladna.Contains(new Id(idx))) stat |= fItemStatus.EB;
            if((stat & fItemStatus.Err) == 0)
                stat |= fItemStatus.Ok;
            if (_typEventu == eTypZmenyPlanu.Import) stat |= fItemStatus.I;
            PridaneId = _items.Add(sn, idx, stat);

            // The first add outside a read switches the event type to Added until a Save, Load or
            // Import sets it back to Others.
            if (_typEventu == eTypZmenyPlanu.Others) _typEventu = eTypZmenyPlanu.Added;

            // Skipped during Nacti, which sorts once at the end.
            if (_sort) _items.Sort();
            Changed = true;
        }

        public void Add(IEnumerable<GlobalPlan.Item> items)
        {
            foreach (var item in items)
            {
                // Serial numbers already present with any status are skipped, so this path adds no
                // ES duplicates.
                if (!this.Contains(item.Sn))
                    this.Add(item.Sn, item.BaseId);
            }
        }

        public void Remove(Id baseId)
        {
            _items.Delete(baseId.ToByteArray(), fItemStatus.All);
            Changed = true;
        }

        public void Remove(byte[] baseId)
        {
            _items.Delete(baseId, fItemStatus.All);
            Changed = true;
        }

        public void Remove(UInt32 sn)
        {
            _items.Delete(sn, fItemStatus.All);
            Changed = true;
        }

        public void Remove(uint sn, fItemStatus status)
        {
            _items.Delete(sn, status);
            Changed = true;
        }

        public void Remove(fItemStatus status)
        {
            // Ids are collected first because each RemoveAt shifts the array being enumerated.
            int[] ids = _items.Where(it => (it.Status & status) > 0).Select(it => it.Id).ToArray();
            foreach (var id in ids)
            {
                this.RemoveAt(id);
            }
        }

        public void RemoveAt(int index)
        {
            _items.Delete(index);
            Changed = true;
        }

        public bool Contains(UInt32 sn)
        {
            return _items.Contains(sn, fItemStatus.All);
        }

        public void Import(String fileName)
        {
            // Old import marks are cleared first, so afterwards only items from this file carry I.
            // Existing items are kept.
            _items.ClearImportStatus();
            _typEventu = eTypZmenyPlanu.Import;
            Nacti(fileName);
            _typEventu = eTypZmenyPlanu.Others;
            Changed = true;
        }

        public void ClearImportStatus()
        {
            _items.ClearImportStatus();
        }

        private void Nacti(string fileName)
        {
            PlanFileReader pfr = new PlanFileReader(fileName);

            // One record per 10 bytes of file.
            _celkemNacist = pfr.Count;
            _nacteno = 0;

            uint sn;
            byte[] baseId;
            _sort = false;

            while (pfr.GetNextItem(out sn, out baseId))
            {
                _nacteno++;
                this.Add(sn, baseId);
            }

            _sort = true;
            _items.Sort();            
        }

        #region Implementace IEnumerable
        /// <summary>
        /// Position in the array, not Item.Id; it changes after every sort or delete.
        /// </summary>
        public Item GetItem(int indexVPoli)
        {
            return _items.GetItem(indexVPoli);
        }

        public IEnumerator<Item> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Counts only Ok items whose BaseId starts with the given 1 to 6 levels.
        /// </summary>
        public int CountAt(Id id)
        {
            return _items.Count(id.ToByteArray(), fItemStatus.Ok);
        }

        public int CountAt(byte[] baseId)
        {
            return _items.Count(baseId, fItemStatus.Ok);
        }
        #endregion

        public bool Exist(fItemStatus status)
        {
            foreach (var item in _items)
            {
                if ((item.Status & status) > 0) return true;
            }
            return false;
        }

        public bool Exist(uint sn, fItemStatus status)
        {
            foreach (var item in _items)
            {
                if ((item.Sn == sn) && ((item.Status & status) > 0)) return true;
            }
            return false;
        }
    }
}
