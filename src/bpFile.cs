using System;
using System.IO;
using System.Text;

namespace PlanCreator {
	/// <summary>
	/// Metody pro práci s plánem, který je uložen v souboru.
	/// </summary>
	internal class bpFile {
		private string _fname;
		private string[,] _items;
		private int _rows, _cols;
		private Id _fileId;

		#region Vlastnosti
		public string FulName {
			get { return _fname; }
		}

		/// <summary>
		/// Maximální index pro druhou úroveň, který může souborem řízený plán dosáhnout.
		/// </summary>
		public int MaxPocetUrovne2 {
			// Load throws FileNotFoundException from FileStream if the file is gone.
			get {
				Load();
				return _rows - 1;
			}
		}

		/// <summary>
		/// Maximální index pro třetí úroveň, který může souborem řízený plán dosáhnout.
		/// </summary>
		public int MaxPocetUrovne3 {
			get {
				Load();
				return _cols - 1;
			}
		}

		/// <summary>
		/// Vlastnost umožňující získat a nastavit hodnotu pro požadovanou položku plánu.
		/// </summary>
		/// <param name="idx">Index určující plán a položku v něm.</param>
		public string this[Id idx] {
			get {
				int[] _ix = this.CheckAndRefactor(idx);

				return this.GetItem(_ix);
			}
			set {
				int[] _ix = this.CheckAndRefactor(idx);

				// A missing file starts a new 2x2 grid. An index equal to the row or column count
				// appends one row or column; anything beyond that throws. Every write rewrites the
				// whole file.
				try {
					Load();
				} // Pokud je plán prázdný
				catch (FileNotFoundException) {
					this.CreatePole();
				}
				// Testování, zda je index v rozmezí plánu
				if ((_ix[0] > _rows) || (_ix[1] > _cols))
					throw new System.ArgumentOutOfRangeException();
				// Testování, zda je index posledním prvkem v dané úrovni,
				// pokud ano, zvýší se rozměr pole pro data.
				if ((_ix[0] == _rows) || (_ix[1] == _cols))
					this.RozsirPole(_ix);
				_items[_ix[0], _ix[1]] = value;
				this.Save();
			}
		} 
		#endregion

		/// <summary>
		/// Smaže informace nyní umístěné v poli _items, 
		/// respektive vytvoří horní dva řádky a dva sloupce.
		/// </summary>
		private void CreatePole() {
			_rows = 2; _cols = 2;
			_items = new string[_rows, _cols];
		}

		/// <summary>
		/// Provedene rozšíření pole _items.
		/// </summary>
		/// <param name="idxNew">Index nového objektu</param>
		private void RozsirPole(int[] idxNew) {
			// Each dimension grows by at most one, and old cells keep their positions.
			int _oldRows = _rows, _oldCols = _cols,
				_n, _i;

			if (idxNew[0] == _rows)
				_rows++;
			if (idxNew[1] == _cols)
				_cols++;

			string[,] _poleNew = new string[_rows, _cols];

			if (_items != null) {
				// Přesun dat do nového pole
				for (_n = 0; _n < _oldRows; _n++) {
					for (_i = 0; _i < _oldCols; _i++) {
						_poleNew[_n, _i] = _items[_n, _i];
					}
				}
			}

			// Přesměrování reference
			_items = _poleNew;
		}

		private void Save() {
			// File layout: row count, column count, then every cell row by row as a 4-byte length
			// followed by its characters.
			using (BinaryWriter bw = new BinaryWriter(new FileStream(_fname, FileMode.Create), Encoding.Default)) {
				WriteNumber(bw, _rows);
				WriteNumber(bw, _cols);
				for (int _n = 0; _n < _rows; _n++) {
					for (int _i = 0; _i < _cols; _i++) {
						WriteStr(bw, _items[_n, _i]);
					}
				}
			}
		}

		private string GetItem(int[] idxNew) {
			Load();
			// Po smazání posledního prvku úrovně už první prvek v poli není, je prázdný.
			if ((idxNew[0] >= _rows) || (idxNew[1] >= _cols))
				return null;
			return _items[idxNew[0], idxNew[1]];
		}

		/// <summary>
		///	Načte požadovanou položku
		/// </summary>
		/// <param name="idxNew">Index hledané položky</param>
		private void Load(int[] idxNew) {
			int _position, _i;

			using (BinaryReader br = new BinaryReader(new FileStream(_fname, FileMode.Open), Encoding.Default)) {
				if (_items == null) {
					_rows = ReadNumber(br);
					_cols = ReadNumber(br);
					_items = new string[_rows, _cols];
				}
				if ((idxNew[0] >= _rows) || (idxNew[1] >= _cols))
					throw new System.ArgumentOutOfRangeException();

				// Cells are stored row by row. For example, row 2, column 1 in a 3-column plan is
				// position 7, so the loop skips the 7 strings before it.
				_position = idxNew[0] * _cols + idxNew[1];
				// Pozicionování na začátek seznamu
				br.BaseStream.Seek(8, SeekOrigin.Begin);
				for (_i = _position; _i > 0; _i--) {
					int _skip = ReadNumber(br);
					br.BaseStream.Seek(_skip, SeekOrigin.Current);
				}
				_items[idxNew[0], idxNew[1]] = ReadStr(br);
			}
		}

		/// <summary>
		/// Načte celý plán ze souboru, pokud ještě není načten.
		/// </summary>
		private void Load() {
			if (_items == null) {
				using (BinaryReader br = new BinaryReader(new FileStream(_fname, FileMode.Open), Encoding.Default)) {
					_rows = ReadNumber(br);
					_cols = ReadNumber(br);
					_items = new string[_rows, _cols];
					for (int _n = 0; _n < _rows; _n++) {
						for (int _i = 0; _i < _cols; _i++) {
							_items[_n, _i] = ReadStr(br);
						}
					}
				}
			}
		}

		/// <summary>
		/// Přeloží indexy na indexy pro práci s polem.
		/// </summary>
		/// <param name="idx">Index požadované položky plánu</param>
		/// <returns>Index do dvourozměrého pole.</returns>
		private int[] CheckAndRefactor(Id idx) {
			// Uroven 1 and 4 map to cell (0,0), 2 and 5 to (row, 0), and 3 and 6 to (row, column).
			// Any other level throws.
			int[] _retVal = new int[2];
			// Kontrola indexu - testování zda patří k rodiči
			if (idx.CompareToParrent(_fileId) != 0)
				throw new System.ArgumentOutOfRangeException();
			switch (idx.Uroven) {
				case 6:
					_retVal[1] = idx[5]; // Poslední položka
					_retVal[0] = idx[4]; // 5. položka
					goto case 1;
				case 5:
					_retVal[0] = idx[4]; // 5. položka, ty informace si přebírá _items[_n,0]
					goto case 1;
				case 3:
					_retVal[1] = idx[2];  // Poslední položka
					_retVal[0] = idx[1];  // 2. položka, ty informace si přebírá _items[_n,0]
					goto case 1;
				case 2:
					_retVal[0] = idx[1]; // 2. položka
					goto case 1;
				default:
					throw new System.ArgumentOutOfRangeException();
				case 1:
				case 4:
					return _retVal;
			}
		}
		
		/// <summary>
		/// Konstruktor kontroluje, zda soubor existuje, případně vytvoří nový plán
		/// </summary>
		public bpFile(string fName) {
			_fname = fName;
			_fileId = new Id(Path.GetFileNameWithoutExtension(_fname));
			// A new file gets an empty 2x2 grid written at once, while an existing file is read
			// lazily on first use.
			if (File.Exists(_fname) == false) {
				CreatePole();
				this.Save();
			}
			else {
				_items = null;
				_rows = 0;
				_cols = 0;
			}
		}

		/// <summary>
		/// Numbers are big-endian, so bytes 00 00 01 02 read as 258. A short read means the file is
		/// truncated.
		/// </summary>
		private int ReadNumber(BinaryReader br) {
			byte[] _buf = br.ReadBytes(4);
			if (_buf.Length != 4) {
				throw new IOException("The file \"" + _fname + "\" have invalid format!");
			}
			int _num = 0;
			for (int _i = 0; _i < 4; _i++) {
				_num += _buf[_i] << ((3 - _i) * 8);
			}
			return _num;
		}

		/// <summary>
		/// A length of 0 reads back as null, so null and empty strings are written the same way.
		/// </summary>
		private string ReadStr(BinaryReader br) {
			int _len = ReadNumber(br);
			if (_len == 0) {
				return null;
			}
			return new string(br.ReadChars(_len));
		}

		private void WriteNumber(BinaryWriter bw, int cislo) {
			for (int i = 3; i >= 0; i--) {
				bw.Write((byte)(cislo >> (i * 8)));
			}
		}

		private void WriteStr(BinaryWriter bw, string str) {
			int _len = 0;
			if (str != null) {
				_len = str.Length;
			}
			WriteNumber(bw, _len);
			if (_len != 0) {
				bw.Write(str.ToCharArray());
			}
		}

		/// <summary>
		/// Uvolní plán
		/// </summary>
		public void Clear() {
			// With _items null, the next access reads the file again.
			_rows = 0;
			_cols = 0;
			_items = null;
		}

		/// <summary>
		/// Smaže plánovanou položku a změní indexaci posunutých položek.
		/// </summary>
		/// <param name="idx">Index plánované položky</param>
		public void Delete(Id idx) {
			// Převod indexu
			int[] _ix = this.CheckAndRefactor(idx);

			// Načtení
			Load();

			// Testování neposledního prvku pro danou úroveň
			if ((_ix[0] > 0) && (_ix[1] > 0)) {
				// Deleting a cell shifts the later cells in its row left. The last column is
				// dropped only if it is empty in every row. Row 0 can't be deleted.
				for (int _i = _ix[1] + 1; _i < _cols; _i++) {
					_items[_ix[0], _i - 1] = _items[_ix[0], _i];
				}
				_items[_ix[0], _cols - 1] = null;
				TrimCols();
			}
			else if ((_ix[0] > 0) && (_ix[1] == 0)) {
				// Deleting a row moves all later rows up by one.
				for (int _n = _ix[0] + 1; _n < _rows; _n++) {
					for (int _i = 0; _i < _cols; _i++) {
						_items[_n - 1, _i] = _items[_n, _i];
					}
				}
				TrimRows();
			}
			else {
				throw new ArgumentException("The item 0,0 must not be deleted!");
			}
			this.Save();
		}

		private void TrimCols() {
			for (int _i = 0; _i < _rows; _i++) {
				if (_items[_i, _cols - 1] != null) {
					return;
				}
			}
			_cols--;
		}

		private void TrimRows() {
			_rows--;
		}

		internal void Left(Id idx) {
			int[] _ix = CheckAndRefactor(idx);
			Load();
			string _tmp;
			// Row 0 and column 0 never take part in a swap, so a swap needs a column above 1 or a
			// row above 1.
			if (_ix[0] > 0 && _ix[1] > 1) {
				_tmp = _items[_ix[0], _ix[1]];
				_items[_ix[0], _ix[1]] = _items[_ix[0], _ix[1] - 1];
				_items[_ix[0], _ix[1] - 1] = _tmp;
			}
			else if (_ix[0] > 1 && _ix[1] == 0) {
				for (int i = 0; i < _cols; i++) {
					_tmp = _items[_ix[0], i];
					_items[_ix[0], i] = _items[_ix[0] - 1, i];
					_items[_ix[0] - 1, i] = _tmp;
				}
			}
			else {
				throw new ArgumentOutOfRangeException();
			}
			Save();
		}

		public bool Contains(Id idx) {
			int[] _ix = CheckAndRefactor(idx);
			Load();
			if (_ix[0] >= _rows || _ix[1] >= _cols) {
				return false;
			}
			string _item;
			try {
				_item = GetItem(_ix);
			}
			catch (IndexOutOfRangeException) { 
				return false; 
			}
			if (_item != null && _item.Length > 0) {
				return true;
			}
			else if ((_ix[0] == 0 && _ix[1] == 0) || (_ix[0] != 0 && _ix[1] == 0)) {
				return true;
			}
			else {
				return false;
			}
		}
	}
}
