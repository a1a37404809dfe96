/*
 * Keeps text items addressed by hierarchical Id values, spread over bpFile objects that sit on
 * files in the BPH or BPL subfolder of a base directory. The _files dictionary maps each
 * ToFileId() result to its bpFile, and the indexer, Contains and Add all route an item through
 * that lookup. Add registers the files an id needs. Delete removes items or whole files, then
 * renames the files of later siblings so numbering stays without gaps. Copy duplicates an item
 * with its descendants under another parent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PlanCreator {
    public class TBase {
        private Dictionary<Id, bpFile> _files;
        private string _dirPath;

        public string this[Id idx] {
            get {
                // A file id with no registered file makes the dictionary throw
                // KeyNotFoundException. A null text means no stored entry: ids that Contains still
                // accepts, such as a first id, read as "", and others throw
                // IndexOutOfRangeException.
                string retText = _files[idx.ToFileId()][idx];
                if (retText==null) {
                    if (Contains(idx)) retText = "";
                    else throw new IndexOutOfRangeException();
                }
                return retText;
            }
            set {
                // When no file is registered for the id, the KeyNotFoundException becomes a call
                // to Add, which registers the needed files before storing the value.
                try {
                    _files[idx.ToFileId()][idx] = value;
                } catch (KeyNotFoundException) {
                    Add(value, idx);
                }
            }
        }

        public TBase(string basePath, bool create) {
            _dirPath = basePath;
            // With create false, a missing base folder or a missing BPH or BPL subfolder throws
            // DirectoryNotFoundException. With create true, both subfolders are created, which is
            // harmless for one that already exists.
            if (!Directory.Exists(_dirPath)) {
                if (create) Directory.CreateDirectory(_dirPath);
                else throw new DirectoryNotFoundException();
            }
            string pathBPH = Path.Combine(_dirPath, "BPH");
            string pathBPL = Path.Combine(_dirPath, "BPL");
            if (!Directory.Exists(pathBPH) || !Directory.Exists(pathBPL)) {
                if (create) {
                    Directory.CreateDirectory(pathBPH);
                    Directory.CreateDirectory(pathBPL);
                } else throw new DirectoryNotFoundException();
            }

            _files = new Dictionary<Id, bpFile>();
            DirectoryInfo dirInfo = new DirectoryInfo(pathBPH);
            foreach (FileInfo file in dirInfo.GetFiles("*.BPH")) {
                string name = Path.GetFileNameWithoutExtension(file.FullName);
                _files.Add(new Id(name), new bpFile(file.FullName));
            }

            dirInfo = new DirectoryInfo(pathBPL);
            foreach (FileInfo file in dirInfo.GetFiles("*.BPL")) {
                string name = Path.GetFileNameWithoutExtension(file.FullName);
                _files.Add(new Id(name), new bpFile(file.FullName));
            }

            if (_files.Count == 0) Add("", new Id(1, 1, 1, 1, 1, 1));
        }

        /// <summary>
        /// Přidá text dané položce. Pokud daná položka neexistuje založí jí.
        /// </summary>
        /// <param name="text">Text který chcem přiřadit</param>
        /// <param name="idx">Primární index položky</param>
        public void Add(string text,Id idx) {
            if (Contains(idx)) throw new ArgumentException("The key already exists!");
            // The first component's id gets a BPH file if it has none, and ids with Uroven 4 or
            // more get a BPL file under their own file id.
            if (!_files.ContainsKey(idx.ToFileId())) {
                Id parrent = new Id(idx[0]);
                if (!_files.ContainsKey(parrent))
                    CreateAndAddFile(parrent, "BPH");
                if (idx.Uroven >= 4)
                    CreateAndAddFile(idx.ToFileId(), "BPL");
            }
            // For Uroven below 4, a BPL file is also registered three GetFirstSubId steps down.
            // This is the same file Contains looks for to accept such an id.
            if(idx.Uroven<4) {
                Id noveId = idx.GetFirstSubId().GetFirstSubId().GetFirstSubId().ToFileId();
                CreateAndAddFile(noveId, "BPL");
            }
            _files[idx.ToFileId()][idx] = text;
        }
        /// <summary>
        /// Stvoří soubor s daným názvem ve složce, vytvoří nový bpFile z tohoto souboru a ten je přidán do uložených
        /// </summary>
        /// <param name="idx">Identifikátor nového souboru</param>
        /// <param name="dir">Složka, BPH nebo BPL</param>
        private void CreateAndAddFile(Id idx, string dir) {
            string name = idx.ToString() + "." + dir;
            string path = Path.Combine(Path.Combine(_dirPath, dir), name);
            bpFile novy = new bpFile(path);
            _files.Add(idx, novy);
        }

        /// <summary>
        /// Vrací bloky plánu, které patří k danému rozklíči
        /// </summary>
        /// <param name="parrentIdx">Rozklíč bloků</param>
        public IEnumerable<string> GetItems(Id parrentIdx) {
            // Probes the 255 child ids from parentIdx.GetFirstSubId(), filling gaps with "", and
            // yields only up to the last present child. With children 1 and 3 present, lastFull
            // ends at 3 and the result is text1, "", text3. As an iterator, the probing runs only
            // once enumeration starts.
            Id idx = parrentIdx.GetFirstSubId();
            List<string> retList = new List<string>(256);
            int lastFull = 0;
            for (int i = 1; i < 256; i++) {
                if(Contains(idx)) {
                    retList.Add(this[idx]);
                    lastFull = i;
                } else
                    retList.Add("");

                idx = idx.GetInc();
            }
            for (int i = 0; i < lastFull; i++) {
                yield return retList[i];
            }
            yield break;
        }

        /// <summary>
        /// An id counts as present when its file is registered and one of three holds: for Uroven
        /// below 4, the BPL file three levels down exists; its file holds the id; or isFirst() is
        /// true. The last case lets a first id exist without a stored entry.
        /// </summary>
        public bool Contains(Id idx) {
            if (!_files.ContainsKey(idx.ToFileId()))
                return false;
            if (idx.Uroven < 4) {
                Id minId = idx.GetFirstSubId().GetFirstSubId().GetFirstSubId().ToFileId();
                if (_files.ContainsKey(minId))
                    return true;
            }
            if (_files[idx.ToFileId()].Contains(idx))
                return true;
            if(idx.isFirst()) {
                return true;
            }
            return false;
        }

        public void Delete(Id idx) {
            // Uroven 5 and 6 remove only the item, Uroven 2 and 3 remove the item and then files,
            // and Uroven 1 and 4 go straight to file removal.
            if (idx.Uroven != 1 && idx.Uroven != 4) {       //Pokud to jsou položky uvnitř daného pevného souboru, jsou jediné, co se maže   
                _files[idx.ToFileId()].Delete(idx);
                _files[idx.ToFileId()].Clear();
            }
            if (idx.Uroven <= 4)
                SmazSoubory(idx);
        }

        private void SmazSoubory(Id idx) {
            if (idx.Uroven == 4) {
                File.Delete(_files[idx].FulName);
                _files.Remove(idx);
            }
            else {
                // ToArray snapshots the matching keys, because removing from _files while
                // enumerating its Keys would throw InvalidOperationException.
                foreach (Id key in _files.Keys.Where(k => k.EqualsParrent(idx)).ToArray()) {
                    File.Delete(_files[key].FulName);
                    _files.Remove(key);
                }
            }
            PrejmenujSoubory(idx);  //Soubory, které jsou roztříděné podle názvu, jsou přejmenované, aby tam i nadále nezůstávaly mezery
        }

        /// <summary>
        /// Přejmenuje soubory, které patří do stejného bloku jako smazaný aby se teď jejich dekadické označení nekrylo s aktuálním
        /// </summary>
        /// <param name="smazanyIdx">Smazaný identifikátor ze souboru</param>
        private void PrejmenujSoubory(Id smazanyIdx) {      //Soubory, co se mohou mazat, jsou už ve správné složce pro čtení a teď složky necháme nevyužité
            string pathBPL = Path.Combine(_dirPath, "BPL");
            string pathBPH = Path.Combine(_dirPath, "BPH");
            //Je nutné setřídit vyhovující soubory, aby se nepřesouvaly na špatná jména
            Id[] souboryAktualizace;
            if (smazanyIdx.Uroven > 1) {
                // Ascending order lets each file move into the name freed by the deleted file or
                // by the one moved just before it. File.Move throws if the target name still
                // exists.
                souboryAktualizace = _files.Keys
                    .Where(k => k.Uroven == 4
                        && k.EqualsParrent(smazanyIdx.GetParrent())
                        && k.CompareToParrent(smazanyIdx) > 0)
                    .OrderBy(k => k)
                    .ToArray();
            } else {
                souboryAktualizace = _files.Keys
                    .Where(k => k.EqualsParrent(smazanyIdx.GetParrent())
                        && k.CompareToParrent(smazanyIdx) > 0)
                    .OrderBy(k => k)
                    .ToArray();
            }

            foreach (Id staryIdx in souboryAktualizace) {
                string staraCesta = _files[staryIdx].FulName;
                string novaCesta = "";
                Id novyIdx = staryIdx.GetDec(smazanyIdx.Uroven);     //Teoreticky to je nejmenší co by mohlo být, takže by to nemělo kolidovat

                if (novyIdx.Uroven == 1)
                    novaCesta = Path.Combine(pathBPH, novyIdx.ToString() + ".BPH");
                else
                    novaCesta = Path.Combine(pathBPL, novyIdx.ToString() + ".BPL");
                File.Move(staraCesta, novaCesta);
                _files.Remove(staryIdx);
                _files.Add(novyIdx, new bpFile(novaCesta));
            }
        }

        public byte[] Copy(Id idCo,Id idPodCo) {
            return Copy(idCo,idPodCo, true);
        }
        private byte[] Copy(Id idCo, Id idPodCo, bool prvni) {
            Id idAdd = null;
            // On the first call, the copy is appended after the last child counted by GetItems, so
            // with three children the new id is idPodCo-4. Recursive calls keep the source's last
            // component, so children keep their positions.
            if(prvni) {
                int pocetNalezeno = GetItems(idPodCo).Count();
                idAdd = new Id(idPodCo.ToString() + "-" + (pocetNalezeno + 1).ToString());
            }
            else {
                idAdd = new Id(idPodCo.ToString() + "-" + idCo[idCo.Uroven-1].ToString());
            }
            this[idAdd] = this[idCo];

            if(idAdd.Uroven < 6 && idCo.Uroven < 6) {
                // Descendants are copied only while both ids have Uroven below 6, and the loop
                // stops at the first child id that Contains rejects.
                for (Id idx = idCo.GetFirstSubId();Contains(idx);idx=idx.GetInc()) {
                    Copy(idx, idAdd, false);
                }
            }

            return idAdd.ToByteArray();
        }

        /// <summary>
        /// Follows first children downward from id, or from new Id() when none is given, until
        /// Uroven 6. It returns false as soon as a level has a second child or a first child with
        /// text. It returns true when a first child is missing, the bottom is reached, or a read
        /// throws.
        /// </summary>
        internal bool IsFirstFreeItem(Id id = null) {
            if (id == null) id = new Id();
            while(id.Uroven<6) {
                Id idTmp = id.GetFirstSubId();
                if (!Contains(idTmp)) return true;
                try {
                    if (Contains(idTmp.GetInc()) || this[idTmp].Length > 0) return false;
                    id = idTmp;
                }
                catch { return true; }
            }
            return true;
        }
    }
}
