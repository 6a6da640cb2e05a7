// Stands in for the SDK's WinForms binders (Gallerex.Sdk.Util): a combo box of codes, a checked
// list of codes and a combo box of records, each giving the chosen value back to its caller.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gallerex.Sdk.Codes;

namespace Gallerex.Sdk.Util
{
	/// <summary>
	/// Fills a combo box with the codes of T that match and their labels; the caller reads and
	/// writes the chosen code.
	/// </summary>
	public abstract class CodeProperty<T>
	{
		private readonly ComboBox comboBox;

		protected CodeProperty(ComboBox comboBox) : this(comboBox, code => true)
		{
		}

		protected CodeProperty(ComboBox comboBox, Predicate<T> match)
		{
			this.comboBox = comboBox;
			foreach (KeyValuePair<T, DocCode<T>> keyValuePair in GetDocCodeDictionary())
			{
				if (match(keyValuePair.Key))
				{
					comboBox.Items.Add(keyValuePair.Value);
				}
			}
		}

		protected abstract Dictionary<T, DocCode<T>> GetDocCodeDictionary();

		/// <summary>
		/// The chosen code, default(T) while none is chosen. A code not in the list clears the
		/// choice.
		/// </summary>
		public T Value
		{
			get
			{
				DocCode<T> docCode = comboBox.SelectedItem as DocCode<T>;
				return docCode != null ? docCode.code : default(T);
			}
			set
			{
				comboBox.SelectedIndex = -1;
				foreach (DocCode<T> docCode in comboBox.Items)
				{
					if (EqualityComparer<T>.Default.Equals(docCode.code, value))
					{
						comboBox.SelectedItem = docCode;
					}
				}
			}
		}
	}

	/// <summary>
	/// Fills a checked list with the valid codes of T and their labels; the caller reads and
	/// writes the checked ones.
	/// </summary>
	public abstract class DocCodeCheckedListBoxProperty<T>
	{
		private readonly CheckedListBox checkedListBox;

		protected DocCodeCheckedListBoxProperty(CheckedListBox checkedListBox)
		{
			this.checkedListBox = checkedListBox;
			foreach (KeyValuePair<T, DocCode<T>> keyValuePair in GetDocCodeDictionary(IsValid))
			{
				if (IsValid(keyValuePair.Key))
				{
					checkedListBox.Items.Add(keyValuePair.Value);
				}
			}
		}

		protected abstract Dictionary<T, DocCode<T>> GetDocCodeDictionary(Predicate<T> match);

		protected virtual bool IsValid(T t)
		{
			return true;
		}

		/// <summary>
		/// The checked codes, in list order. Codes not in the list are left out.
		/// </summary>
		public List<T> Value
		{
			get
			{
				List<T> codeList = new List<T>();
				for (int i = 0; i < checkedListBox.Items.Count; ++i)
				{
					if (checkedListBox.GetItemChecked(i))
					{
						codeList.Add(((DocCode<T>)checkedListBox.Items[i]).code);
					}
				}
				return codeList;
			}
			set
			{
				for (int i = 0; i < checkedListBox.Items.Count; ++i)
				{
					checkedListBox.SetItemChecked(i, value.Contains(((DocCode<T>)checkedListBox.Items[i]).code));
				}
			}
		}
	}

	/// <summary>
	/// Fills a combo box with the "no selection" record and the records that match, shown by
	/// their ToString(); the caller reads and writes the chosen record.
	/// </summary>
	public abstract class DocComboBoxProperty<T> where T : class
	{
		private readonly ComboBox comboBox;

		protected DocComboBoxProperty(ComboBox comboBox) : this(comboBox, doc => true)
		{
		}

		protected DocComboBoxProperty(ComboBox comboBox, Predicate<T> match)
		{
			this.comboBox = comboBox;
			comboBox.Items.Add(GetInvalid());
			foreach (T doc in GetDocList(match))
			{
				comboBox.Items.Add(doc);
			}
		}

		public abstract List<T> GetDocList(Predicate<T> match);

		public abstract T GetInvalid();

		/// <summary>
		/// The chosen record, the "no selection" record while none is chosen. A record not in
		/// the list chooses "no selection".
		/// </summary>
		public T Value
		{
			get
			{
				return comboBox.SelectedItem as T ?? GetInvalid();
			}
			set
			{
				int index = comboBox.Items.IndexOf(value);
				comboBox.SelectedIndex = index >= 0 ? index : 0;
			}
		}
	}
}
