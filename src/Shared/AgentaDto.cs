/*
 * Gives entity DTOs a shared base for identity, key strings, quick-info text and sorting, plus the
 * block-structured QuickInfo they return. Derived classes supply the type, id, key and info
 * content. The base looks up the display name in the static EntityNames table, treats id zero as
 * new, and orders instances by entity name, then by id.
 */
using BJ.Collections;
using BJ.Sys;
using System.Text.Json.Serialization;
using System.Text.Json;

namespace Alnolin.Agenta.Shared
{
	/// <summary>
	/// Objektinformationen für QuickInfos
	/// </summary>
	public class QuickInfo
	{
		/// <param name="title">Titel</param>
		public QuickInfo(string title, params string[] Spalte1)
		{
			Title = title;
			// The constructor always opens one block, so AddZeile can append to InfoBlocks.Last()
			// without meeting an empty list.
			AddBlock(Spalte1);
		}
		public string Title { get; }
		/// <summary>
		/// Fügt einen InfoBlock hinzu und macht ihn zum current Block
		/// </summary>
		public void AddBlock(params string[] Spalte) => (InfoBlocks ??= []).Add(Spalte.ToList());
		/// <summary>
		/// Fügt eine Infozeile zum aktuell bearbeitbaren Infoblock hinzu
		/// </summary>
		public void AddZeile(string zeile)
		{
			if (!string.IsNullOrWhiteSpace(zeile))
				InfoBlocks.Last().Add(zeile);
		}
		/// <summary>
		/// Gibt die Infozeilen nach Blöcken eingeteilt zurück
		/// </summary>
		public List<List<string>> InfoBlocks { get; private set; } = [];
	}
	public abstract class AgentaDto : IComparable<AgentaDto>
	{
		protected AgentaDto()
		{
		}
		public abstract EntityTypes Typ { get; }
		/// <summary>
		/// This table is shared by all instances. It must hold every EntityTypes value in use
		/// before Entitaet or CompareTo runs, or the dictionary indexer throws
		/// KeyNotFoundException.
		/// </summary>
		public static Dictionary<EntityTypes, string> EntityNames = [];
		public string Entitaet => EntityNames[Typ];
		public abstract decimal EntitaetsId { get; }
		public bool IsNew => EntitaetsId == decimal.Zero;
		public abstract string GetKz();
		public abstract string NeuName { get; }

		protected internal string MakeKz(string Art, params object[] Werte)
		{
			var ret = Art;
			// Works on a copy and leaves the caller's array unchanged. For example, (12m, null,
			// "A") becomes "12", "X", "A" before being concatenated behind Art with an underscore.
			var WerteArr = new object[Werte.Length];
			Array.Copy(Werte, WerteArr, Werte.Length);
			for (int i = 0; i < WerteArr.Length; i++)
			{
				if (WerteArr[i] == null)
					WerteArr[i] = "X";
				if (WerteArr[i] is decimal d)
					WerteArr[i] = d.ToString("0");
			}

			if (WerteArr.Length > 0)
				ret += "_" + IEnumerableEx.Concatenate(WerteArr, "_");
			return ret;
		}
		[Newtonsoft.Json.JsonIgnore]
		[System.Text.Json.Serialization.JsonIgnore]
		public virtual QuickInfo QuickInfo => IsNew ? new QuickInfo(NeuName) : GetQuickInfo();
		protected internal abstract QuickInfo GetQuickInfo();

		/// <summary>
		/// Yields the first nonzero comparison in selector order, or 0 when all selectors agree or
		/// none are given.
		/// </summary>
		private protected int cmp<T>(T ths, T oth, params Func<T, IComparable>[] sorts) => (from s in sorts let r = CmpVal(s(ths), s(oth)) where r != 0 select r).FirstOrDefault();

		protected internal int CmpVal(IComparable a, IComparable b)
		{
			// Null sorts before any value. Numeric pairs that are neither both strings nor both
			// doubles are converted to decimal before comparing.
			return a == null ? (b == null) ? 0 : -1 : (b == null) ? 1 : (a, b) switch
			{
				(string sa, string sb) => string.Compare(sa, sb, StringComparison.OrdinalIgnoreCase),
				(double da, double db) => da.CompareTo(db),
				_ when a.IsNumeric() && b.IsNumeric() => Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b)),
				_ => a.CompareTo(b),
			};
		}

		public virtual int CompareTo(AgentaDto other) => other == null ? 1 : (other.Entitaet != Entitaet) ? CmpVal(Entitaet, other.Entitaet) : EntitaetsId.CompareTo(other.EntitaetsId);

		public bool IsSame(AgentaDto other) => (other.GetType() == GetType()) ? other.EntitaetsId.Equals(EntitaetsId) : false;
	}
}
