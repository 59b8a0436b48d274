/*
 * Pairs a selection type with a key and gives the pair value equality. Two instances are equal
 * when both key and type match. The == and != operators follow Equals and also accept null
 * operands.
 */
using System;

using swCSEnv;

namespace GTS2D_adp {
	public class SelectInfo {
		SelectType _type;
		UInt32 _key;

		public SelectInfo(SelectType type, UInt32 key) {
			_type = type;
			_key = key;
		}

		public SelectType Type {
			get { return _type; }
		}

		public UInt32 Key {
			get { return _key; }
		}

		public override bool Equals(object obj) {
			if(!(obj is SelectInfo)) {
				return false;
			}
			SelectInfo other = obj as SelectInfo;
			if(_key != other.Key) {
				return false;
			}else if(_type != other.Type) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Hashing only the key stays consistent with Equals, since equal instances always share a
		/// key.
		/// </summary>
		public override int GetHashCode() {
			return this._key.GetHashCode();

		}

		public static bool operator == (SelectInfo a, SelectInfo b) {
			if(((object)a) != null) {
				return a.Equals(b);
			} else {
				return ((object)b) == null;
			}
		}

		public static bool operator != (SelectInfo a, SelectInfo b) {
			return (!(a == b));
		}
	}
}
