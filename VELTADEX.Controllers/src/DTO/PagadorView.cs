/*
 * Wraps a Pagador and exposes its code, name and type as properties, plus a Tag held only in this
 * view. Equality and hashing use the ID alone.
 */
using System;

namespace VELTADEX.DTO {
    public class PagadorView : IEquatable<PagadorView> {
		/// <summary>
		/// Backing object for ID, Nome and Tipo; both constructors assign it, so it is not null.
		/// </summary>
		private Pagador m_pagador;

		public PagadorView() {
			m_pagador = new Pagador();
		}
		/// <summary>
		/// Stores the result of p.Clone() rather than p itself; a null argument gives a new Pagador
		/// instead.
		/// </summary>
		public PagadorView(Pagador p) {
			if(p != null) {
				m_pagador = p.Clone();
			} else {
				m_pagador = new Pagador();
			}
		}
		public int ID {
			get { return m_pagador.CodPagador; }
			set { m_pagador.CodPagador = value; }
		}
		public string Nome {
			get { return m_pagador.Nome; }
			set { m_pagador.Nome = value; }
		}
		public Pagador.TipoPagador Tipo {
			get { return m_pagador.Tipo; }
			set { m_pagador.Tipo = value; }
		}
		public string Tag { get; set; }
		public PagadorKey GetKey() {
			return new PagadorKey { ID = ID, Nome = Nome, Tag = Tag };
		}
		public override string ToString() {
			return m_pagador.Nome;
		}
		/// <summary>
		/// Two views are equal when their IDs match, whatever Nome, Tipo or Tag hold; GetHashCode
		/// also uses ID to stay consistent.
		/// </summary>
		public bool Equals(PagadorView p) {
			if(p == null) { return false; }
			return m_pagador.CodPagador == p.ID;
		}
		public override bool Equals(object obj) {
			if(obj == null || !(obj is PagadorView)) { return false; }
			return Equals(obj as PagadorView);
		}
		public override int GetHashCode() {
			return ID.GetHashCode();
		}

		/// <summary>
		/// Only ID, Nome, Tipo and Tag are copied, into a fresh Pagador made by the default
		/// constructor.
		/// </summary>
		public PagadorView Clone() {
			return new PagadorView {
				ID = this.ID,
				Nome = this.Nome,
				Tipo = this.Tipo,
				Tag = this.Tag
			};
		}
	}
}
