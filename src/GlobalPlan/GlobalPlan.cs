using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PlanCreator.GlobalPlan {
	/// <summary>
	/// Struktura položky pole.
	/// </summary>
	public struct Item : IComparable<Item> {
		/// <summary>
		/// Id pole pro hlavičku plánu.
		/// </summary>
		public byte[] BaseId;
		/// <summary>
		/// ser. číslo
		/// </summary>
		public uint Sn;

		/// <summary>
		/// Konstruktor struktury Item.
		/// </summary>
		/// <param name="sn">Ser. číslo</param>
		/// <param name="baseId">Id pole pro hlavičku.</param>
		public Item(uint sn, byte[] baseId) {
			this.BaseId = baseId;
			this.Sn = sn;
		}

		#region IComparable<Item> Members

		/// <summary>
		/// Orders by Sn only; BaseId plays no part in sorting.
		/// </summary>
		public int CompareTo(Item other) {
			return this.Sn.CompareTo(other.Sn);
		}

		#endregion
	}

	/// <summary>
	/// Reprezentuje globální plán.
	/// </summary>
	public class GlobalPlan : IPlan {
		// Informace o obsahu plánu.
		private Item[] _items;
		// Jméno souboru s daty.
		private string _file;
		// Skutečná délka plánu.
		private int _length;
		// Velikost plánu v paměti.
		private int _capacity;
		// Zda se má po přidání prvku provádět sortování
		private bool _sort;

		#region Vlastnosti

		/// <summary>
		/// Zjištění, zda plán doznal od posledního uložení nějakých změn.
		/// </summary>
		/// <returns></returns>
		public bool Changed { get; private set; }

		/// <summary>
		/// Vrací počet ser. čísel v celém plánu.
		/// </summary>
		public int Count {
			get { return _length; }
		}

		/// <summary>
		/// Vlastnost umožňující získat ID plánu pro požadované ser. číslo.
		/// </summary>
		public byte[] this[uint sernum] { get { return SearchItem(sernum, 0, _length - 1).BaseId; } }

		#endregion
		#region Konstruktory

		public GlobalPlan(string fileName) {
			this._capacity = 0;
			this._length = 0;
			this._items = null;
			this._file = fileName;
			this._sort = true;
			// Load can throw IOException for a damaged file, while a missing file leaves the plan
			// empty.
			this.Load();
			this.Changed = false;
		}
		#endregion

		/// <summary>
		/// Tato metoda umožňuje přidat ser. číslo do plánu.
		/// </summary>
		/// <param name="sn">Číslo ser. čísla</param>
		/// <param name="baseId">ID plánu pro dané ser. číslo</param>
		public void Add(uint sn, byte[] baseId) {
			// Every stored id is exactly 6 bytes, which Save and Load assume for the record size.
			if (baseId.Length != 6)
				throw new ArgumentOutOfRangeException();
			if (this.Contains(sn))
				throw new ArgumentException("Ser. number already exists!");

			// Pokud pole nebylo ještě naplněno nebo je zcela plné
			if (_capacity == 0) {
				_capacity = 100;
				_items = new Item[_capacity];
			}
			else if (_capacity <= _length) {
				// Grows in steps of 100, e.g. the 101st item enlarges the array from 100 to 200
				// slots.
				_capacity = _capacity + 100;
				Array.Resize(ref _items, _capacity);
			}
			// Naplnění nové položky
			_items[_length].Sn = sn;
			_items[_length].BaseId = baseId;
			// Zvýšení velikosti naplnění
			_length++;
			// Pokud se má provádět setřídění položek
			if (_sort == true) {
				// Keeps the filled part ordered by Sn, which SearchItem and the indexer depend on.
				Array.Sort<Item>(_items, 0, _length);
			}
			// Poznačení, že plán má nějaké změny.
			Changed = true;
		}

		/// <summary>
		/// Tato metoda umožňuje otestovat, zda se dané ID plánu objevuje ve specifikaci globálního plánu.
		/// </summary>
		/// <param name="baseId">ID plánu</param>
		/// <returns></returns>
		public bool Contains(byte[] baseId) {
			// Only full 6-byte ids can match; other lengths return false rather than throw.
			if (baseId.Length != 6)
				return false;
			for (int _i = 0; _i < _length; _i++) {
				if (
					baseId[0] == _items[_i].BaseId[0] &&
					baseId[1] == _items[_i].BaseId[1] &&
					baseId[2] == _items[_i].BaseId[2] &&
					baseId[3] == _items[_i].BaseId[3] &&
					baseId[4] == _items[_i].BaseId[4] &&
					baseId[5] == _items[_i].BaseId[5]
				) {
					return true;
				}
			}
			return false;
		}
		#region load,save

		/// <summary>
		/// Uloží globální plán do souboru.
		/// </summary>
		public void Save() {
			// Writes 10-byte records in the layout Load reads, with the uint stored little-endian
			// by BinaryWriter. FileMode.Create truncates any older content.
			using (FileStream _outFileStream = new FileStream(_file, FileMode.Create)) {
				using (BinaryWriter _bw = new BinaryWriter(_outFileStream)) {
					for (int _i = 0; _i < _length; _i++) {
						_bw.Write(_items[_i].Sn);
						_bw.Write(_items[_i].BaseId);
					} // for _i
					_bw.Flush();
				} // using BinaryWriter
			} // Using FileStream
			Changed = false;
		}
		#endregion
		#region Operace s plány
		/// <summary>
		/// Metoda otestuje, zda se globální plán obsahuje dané sérové číslo. 
		/// </summary>
		/// <param name="sn">Sér. číslo</param>
		/// <returns>true, pokud je shoda.</returns>
		public bool Contains(UInt32 sn) {
			return this.SearchItem(sn, 0, _length - 1).Sn == sn;
		}
		#endregion
		#region Dotazy
		/// <summary>
		/// Vrací počet položek v plánu. Nesmí být zadaná nula v indexu!
		/// </summary>
		/// <param name="baseId"></param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentException">Velikost ID je neplatná!</exception>
		public int GetCount(byte[] baseId) {
			// Counts items whose first baseId.Length bytes equal baseId. Lengths outside 1 to 6
			// throw ArgumentException.
			int returnValue = 0;
			switch (baseId.Length) {
				case 1:
					for (int _i = 0; _i < _length; _i++) {
						if (_items[_i].BaseId[0] == baseId[0]) {
							returnValue++;
						}
					}
					break;
				case 2:
					for (int _i = 0; _i < _length; _i++) {
						if (_items[_i].BaseId[0] == baseId[0] &&
							_items[_i].BaseId[1] == baseId[1]) {
							returnValue++;
						}
					}
					break;
				case 3:
					for (int _i = 0; _i < _length; _i++) {
						if (_items[_i].BaseId[0] == baseId[0] &&
							_items[_i].BaseId[1] == baseId[1] &&
							_items[_i].BaseId[2] == baseId[2]) {
							returnValue++;
						}
					}
					break;
				case 4:
					for (int _i = 0; _i < _length; _i++) {
						if (_items[_i].BaseId[0] == baseId[0] &&
							_items[_i].BaseId[1] == baseId[1] &&
							_items[_i].BaseId[2] == baseId[2] &&
							_items[_i].BaseId[3] == baseId[3]) {
							returnValue++;
						}
					}
					break;
				case 5:
					for (int _i = 0; _i < _length; _i++) {
						if (_items[_i].BaseId[0] == baseId[0] &&
							_items[_i].BaseId[1] == baseId[1] &&
							_items[_i].BaseId[2] == baseId[2] &&
							_items[_i].BaseId[3] == baseId[3] &&
							_items[_i].BaseId[4] == baseId[4]) {
							returnValue++;
						}
					}
					break;
				case 6:
					for (int _i = 0; _i < _length; _i++) {
						if (_items[_i].BaseId[0] == baseId[0] &&
							_items[_i].BaseId[1] == baseId[1] &&
							_items[_i].BaseId[2] == baseId[2] &&
							_items[_i].BaseId[3] == baseId[3] &&
							_items[_i].BaseId[4] == baseId[4] &&
							_items[_i].BaseId[5] == baseId[5]) {
							returnValue++;
						}
					}
					break;
				default:
					throw new System.ArgumentException();
			}
			return returnValue;
		}
		#endregion
		#region Mazání

		/// <summary>
		/// Tato metoda umožňuje smazat ser. číslo ze specifikace globálního plánu.
		/// </summary>
		/// <param name="sn"></param>
		public int Delete(uint sn) {
			// Single-pass compaction: _ds counts removed items, and each kept item moves _ds
			// places left, which preserves the Sn order. Changed is set even when nothing matched.
			int _ds = 0;

			for (int _i = 0; _i < _length; _i++) {
				if (_items[_i].Sn == sn) {
					_ds++;
				} else if (_ds > 0) {
					_items[_i - _ds] = _items[_i];
				}
			}
			_length -= _ds;
			Changed = true;
			return _ds;
		} // konec Delete

		/// <summary>
		/// Umožňuje smazat položky patřící do spec. ID plánu.
		/// Posouvání se týká jen posledního prvku zadaného ID.
		/// </summary>
		/// <param name="baseId">Úplné ID smazané položky</param>
		/// <param name="withShift">Pokud je true provede se posunutí dalších položek téhož rodiče o 1 výš.</param>
		/// <returns>Vrací počet smazaných položek.</returns>
		/// <exception cref="System.IndexOutOfRangeException">Velikost ID je neplatná!</exception>
		public int Delete(byte[] baseId, bool withShift) {
			// Items whose first baseId.Length bytes equal baseId are removed. With withShift, an
			// item that shares all but the last of those bytes and has a larger last byte gets
			// that byte decremented. For example, deleting {1,3} turns {1,4,...} into {1,3,...}.
			// The byte changes in the stored array, which Add keeps without copying, so the
			// caller's array changes too.
			int _ds = 0;
			
			switch (baseId.Length) {
				case 1:
					for (int _i = 0; _i < _length; _i++) {
						if (_items[_i].BaseId[0] == baseId[0]) {
							_ds++;
						}
						else {
							// Pokud je WithShift true provádí se posun o 1 výš.
							if (withShift == true && _items[_i].BaseId[0] > baseId[0]) {
								// The decrement happens before the item is moved down, so the
								// moved copy carries the new id.
								_items[_i].BaseId[0]--;
							}
							// Pokud byl nalezen mazaný prvek, posunují se vyšší prvky o to kolikrát se mazalo.
							if (_ds > 0) {
								_items[_i - _ds] = _items[_i];
							}
						}
					}
					break;
				case 2:
					for (int _i = 0; _i < _length; _i++) {
						if (_items[_i].BaseId[0] == baseId[0] &&
							_items[_i].BaseId[1] == baseId[1]) {
								_ds++;
						} else {
							// Pokud je WithShift true provádí se posun o 1 výš.
							if (withShift == true && _items[_i].BaseId.Take(1).SequenceEqual(baseId.Take(1)) && _items[_i].BaseId[1] > baseId[1]) {
								_items[_i].BaseId[1]--;
							}
							// Pokud byl nalezen mazaný prvek, posunují se vyšší prvky o to kolikrát se mazalo.
							if (_ds > 0) {
								_items[_i - _ds] = _items[_i];
							}
						}
					}
					break;
				case 3:
					for (int _i = 0; _i < _length; _i++) {
						if (_items[_i].BaseId[0] == baseId[0] &&
							_items[_i].BaseId[1] == baseId[1] &&
							_items[_i].BaseId[2] == baseId[2]) {
							_ds++;
						}
						else {
							// Pokud je WithShift true provádí se posun o 1 výš.
							if (withShift == true && _items[_i].BaseId.Take(2).SequenceEqual(baseId.Take(2)) && _items[_i].BaseId[2] > baseId[2]) {
								_items[_i].BaseId[2]--;
							}
							// Pokud byl nalezen mazaný prvek, posunují se vyšší prvky o to kolikrát se mazalo.
							if (_ds > 0) {
								_items[_i - _ds] = _items[_i];
							}
						}
					}
					break;
				case 4:
					for (int _i = 0; _i < _length; _i++) {
						if (_items[_i].BaseId[0] == baseId[0] &&
							_items[_i].BaseId[1] == baseId[1] &&
							_items[_i].BaseId[2] == baseId[2] &&
							_items[_i].BaseId[3] == baseId[3]) {
							_ds++;
						}
						else {
							// Pokud je WithShift true provádí se posun o 1 výš.
							if (withShift == true && _items[_i].BaseId.Take(3).SequenceEqual(baseId.Take(3)) && _items[_i].BaseId[3] > baseId[3]) {
								_items[_i].BaseId[3]--;
							}
							// Pokud byl nalezen mazaný prvek, posunují se vyšší prvky o to kolikrát se mazalo.
							if (_ds > 0) {
								_items[_i - _ds] = _items[_i];
							}
						}
					}
					break;
				case 5:
					for (int _i = 0; _i < _length; _i++) {
						if (_items[_i].BaseId[0] == baseId[0] &&
							_items[_i].BaseId[1] == baseId[1] &&
							_items[_i].BaseId[2] == baseId[2] &&
							_items[_i].BaseId[3] == baseId[3] &&
							_items[_i].BaseId[4] == baseId[4]) {
							_ds++;
						}
						else {
							// Pokud je WithShift true provádí se posun o 1 výš.
							if (withShift == true && _items[_i].BaseId.Take(4).SequenceEqual(baseId.Take(4)) && _items[_i].BaseId[4] > baseId[4]) {
								_items[_i].BaseId[4]--;
							}
							// Pokud byl nalezen mazaný prvek, posunují se vyšší prvky o to kolikrát se mazalo.
							if (_ds > 0) {
								_items[_i - _ds] = _items[_i];
							}
						}
					}
					break;
				case 6:
					for (int _i = 0; _i < _length; _i++) {
						if (_items[_i].BaseId[0] == baseId[0] &&
							_items[_i].BaseId[1] == baseId[1] &&
							_items[_i].BaseId[2] == baseId[2] &&
							_items[_i].BaseId[3] == baseId[3] &&
							_items[_i].BaseId[4] == baseId[4] &&
							_items[_i].BaseId[5] == baseId[5]) {
							_ds++;
						}
						else {
							// Pokud je WithShift true provádí se posun o 1 výš.
							if (withShift == true && _items[_i].BaseId.Take(5).SequenceEqual(baseId.Take(5)) && _items[_i].BaseId[5] > baseId[5]) {
								_items[_i].BaseId[5]--;
							}
							// Pokud byl nalezen mazaný prvek, posunují se vyšší prvky o to kolikrát se mazalo.
							if (_ds > 0) {
								_items[_i - _ds] = _items[_i];
							}
						}
					}
					break;
				default:
					// Lengths outside 1 to 6 raise IndexOutOfRangeException here, while GetCount
					// and GetItems raise ArgumentException.
					throw new System.IndexOutOfRangeException();
			}
			_length -= _ds;
			Changed = true;
			return _ds;
		} // konec Delete
		#endregion
		#region Načtení

		private void Load() {
			FileInfo _fi = new FileInfo(_file);
			// Pokud neexistuje soubor, tak funkce končí.
			if (_fi.Exists == false) {
				return;
			}
			// Vypočtení kapacity plánu v paměti podle velikosti souboru.
			_capacity = (int)(_fi.Length / 10);
			_items = new Item[_capacity];
			_length = 0;
			using (BinaryReader _sr = new BinaryReader(_fi.Open(FileMode.Open))) {
				try {
					// Sorting is switched off while loading, so the array is sorted once at the
					// end instead of after every record.
					_sort = false;
					while (_length < _capacity) {
						// Each record is a 4-byte serial number followed by 6 id bytes, the layout
						// Save writes. Any read error, including a short last record, is rethrown
						// as IOException naming the file.
						this.Add(_sr.ReadUInt32(), _sr.ReadBytes(6));
					}
				} catch (Exception) {
					_sort = true;
					throw new IOException("Chyba integrity dat v souboru " + _fi.FullName);
				}
			}
			Changed = false;
			_sort = true;
			// Restores the ascending Sn order that SearchItem relies on.
			Array.Sort<Item>(_items);
		} // Konec load
		#endregion

		/// <summary>
		/// Vrací seznam sér. čísel spadajících do daného ID plánu nového plánu.
		/// </summary>
		/// <param name="baseId"></param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentException">Velikost ID je neplatná!</exception>
		public IEnumerable<Item> GetItems(byte[] baseId) {
			// This is an iterator, so an invalid length throws only when enumeration starts, not
			// when GetItems is called.
			switch (baseId.Length) {
				case 1:
					for (int _i = 0; _i < _length; _i++) {
						if (_items[_i].BaseId[0] == baseId[0]) {
							yield return _items[_i];
						}
					}
					break;
				case 2:
					for (int _i = 0; _i < _length; _i++) {
						if (_items[_i].BaseId[0] == baseId[0] &&
							_items[_i].BaseId[1] == baseId[1]) {
							yield return _items[_i];
						}
					}
					break;
				case 3:
					for (int _i = 0; _i < _length; _i++) {
						if (_items[_i].BaseId[0] == baseId[0] &&
							_items[_i].BaseId[1] == baseId[1] &&
							_items[_i].BaseId[2] == baseId[2]) {
							yield return _items[_i];
						}
					}
					break;
				case 4:
					for (int _i = 0; _i < _length; _i++) {
						if (_items[_i].BaseId[0] == baseId[0] &&
							_items[_i].BaseId[1] == baseId[1] &&
							_items[_i].BaseId[2] == baseId[2] &&
							_items[_i].BaseId[3] == baseId[3]) {
							yield return _items[_i];
						}
					}
					break;
				case 5:
					for (int _i = 0; _i < _length; _i++) {
						if (_items[_i].BaseId[0] == baseId[0] &&
							_items[_i].BaseId[1] == baseId[1] &&
							_items[_i].BaseId[2] == baseId[2] &&
							_items[_i].BaseId[3] == baseId[3] &&
							_items[_i].BaseId[4] == baseId[4]) {
							yield return _items[_i];
						}
					}
					break;
				case 6:
					for (int _i = 0; _i < _length; _i++) {
						if (_items[_i].BaseId[0] == baseId[0] &&
							_items[_i].BaseId[1] == baseId[1] &&
							_items[_i].BaseId[2] == baseId[2] &&
							_items[_i].BaseId[3] == baseId[3] &&
							_items[_i].BaseId[4] == baseId[4] &&
							_items[_i].BaseId[5] == baseId[5]) {
							yield return _items[_i];
						}
					}
					break;
				default:
					throw new System.ArgumentException();
			}
		} // konec GetItems

		/// <summary>
		/// Přesouvá všechny plány mající takové ID baseIdCo na danou hodnotu baseIdNa.
		/// </summary>
		/// <param name="baseIdCo"></param>
		/// <param name="baseIdNa"></param>
		public void Move(byte[] baseIdCo, byte[] baseIdNa) {
			// An item matching all of baseIdCo gets its first baseIdNa.Length bytes replaced. An
			// item that first differs at the last byte of baseIdCo, with a larger value there, is
			// decremented to close the gap. Example: Move({2,3},{4,1}) turns {2,3,x} into {4,1,x}
			// and {2,5,x} into {2,4,x}.
			for (int _i = 0; _i < _length; _i++) {
				bool _jiny = false; // jiný než hledaný
				for (int _i2 = 0; _i2 < baseIdCo.Length; _i2++) {
					if (_items[_i].BaseId[_i2] != baseIdCo[_i2]) {
						if (_i2 == baseIdCo.Length - 1 && _items[_i].BaseId[_i2] > baseIdCo[_i2]) {
							_items[_i].BaseId[_i2]--;
						}
						_jiny = true;
						break;
					}
				}
				if (_jiny == false) {
					for (int _i3 = 0; _i3 < baseIdNa.Length; _i3++) {
						_items[_i].BaseId[_i3] = baseIdNa[_i3];
					}
				}
			}
		}

		#region Vyhledávání binárním algoritmem
		/// <summary>
		/// Metoda provádí binární prohledávání pole přičemž se, v rámci optimalizace, neprohledává celý interval.
		/// Pokud je délka intervalu <= 10 provádí se pouze takový počet kontrol.
		/// </summary>
		/// <param name="cislo">Číslo podle kterého se provádí vyhledávání</param>
		/// <param name="begin">Spodní hranice pole</param>
		/// <param name="end">Horní hranice pole</param>
		/// <returns>Pokud je číslo nalezeno vrací se položka, jinak se vrací struktura s ser. číslem 0 a nulovym ID.</returns>
		private Item SearchItem(uint cislo, int begin, int end) {
			// Ranges of up to 11 items (end - begin <= 10) are scanned linearly. An empty plan
			// gives end = -1, so nothing is read and an Item with Sn 0 and null BaseId is
			// returned.
			if (end - begin <= 10) {
				while (begin <= end) {
					if (_items[begin].Sn == cislo) {
						return _items[begin];
					}
					begin++;
				}
				return new Item(0, null);
			}
			// Written so that begin + end is never summed and can't overflow; begin 0 and end 20
			// give 10.
			int _stred = begin + ((end - begin) / 2);

			if (cislo < _items[_stred].Sn) {
				return SearchItem(cislo, begin, _stred - 1);
			}
			else if (cislo > _items[_stred].Sn) {
				return SearchItem(cislo, _stred + 1, end);
			}
			else {
				return _items[_stred];
			}
		}
		#endregion
	}
}
