/*
 * Stores a set of up to four side indices, 0 to 3, as bit flags so several sides of one edge or
 * element fit in one value. Integers map to single flags, and the set reads back as an ascending
 * index array, a four-slot bool array or text such as "[0,2]". Union and Subtract change the set
 * in place. A static helper flattens a dictionary of such sets into two parallel key and side
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GTS2D_adp {

	public class EdgeSide {
		[Flags]
		public enum SideNum {
			None = 0x0,
			N1 = 0x1,
			N2 = 0x2,
			N3 = 0x4,
			N4 = 0x8,
			All = 0xf
		}
		public SideNum sideNum;

		public EdgeSide(int num) {
			sideNum = IntToSideNum(num);
		}

		public EdgeSide(SideNum sideNum) {
			this.sideNum = sideNum;
		}

		public EdgeSide(EdgeSide edgeSide) {
			this.sideNum = edgeSide.sideNum;
		}

		/// <summary>
		/// Maps 0 to N1 through 3 to N4. Any other value, negatives included, gives None, so new
		/// EdgeSide(4) is an empty set.
		/// </summary>
		public static SideNum IntToSideNum(int num) {
			switch(num) {
				case 0:
					return SideNum.N1;
				case 1:
					return SideNum.N2;
				case 2:
					return SideNum.N3;
				case 3:
					return SideNum.N4;
				default:
					return SideNum.None;
			}
		}

		public bool ContainN1() {
			return (sideNum & SideNum.N1) == SideNum.N1;
		}
		public bool ContainN2() {
			return (sideNum & SideNum.N2) == SideNum.N2;
		}
		public bool ContainN3() {
			return (sideNum & SideNum.N3) == SideNum.N3;
		}
		public bool ContainN4() {
			return (sideNum & SideNum.N4) == SideNum.N4;
		}

		public bool IsEmpty() {
			// Masking with All ignores any bit outside the four sides.
			return (sideNum & SideNum.All) == 0;
		}

		public int GetCount() {
			int cnt = 0;
			if(ContainN1()) { cnt++; }
			if(ContainN2()) { cnt++; }
			if(ContainN3()) { cnt++; }
			if(ContainN4()) { cnt++; }
			return cnt;
		}
		
		/// <summary>
		/// Reverses IntToSideNum for each set bit, in ascending order: N1|N3 gives [0,2], which
		/// ToString prints as "[0,2]".
		/// </summary>
		public int[] ToIntArray() {
			int cnt = GetCount();
			int[] arr = new int[cnt];
			if(cnt == 0) { return arr; } // empty

			int idx = 0;
			if(ContainN1()) { arr[idx++] = 0; }
			if(ContainN2()) { arr[idx++] = 1; }
			if(ContainN3()) { arr[idx++] = 2; }
			if(ContainN4()) { arr[idx++] = 3; }
			return arr;
		}
		
		/// <summary>
		/// Always returns four entries, and slot i is true when side i is set.
		/// </summary>
		public bool[] ToBoolArray() {
			return new bool[]{
				ContainN1(),
				ContainN2(),
				ContainN3(),
				ContainN4(),
			};
		}
		
		public void Union(EdgeSide edgeSide) {
			Union(edgeSide.sideNum);
		}

		public void Union(SideNum sideNum) {
			this.sideNum |= sideNum;
		}

		public void Subtract(EdgeSide edgeSide) {
			Subtract(edgeSide.sideNum);
		}

		public void Subtract(SideNum sideNum) {
			this.sideNum &= ~sideNum;
		}

		public override string ToString() {
			int[] arr = ToIntArray();
			StringBuilder builder = new StringBuilder("[");
			for(int i = 0; i < arr.Length; i++) {
				builder.Append(arr[i].ToString());
				if(i != arr.Length - 1) {
					builder.Append(",");
				}
			}
			builder.Append("]");
			return builder.ToString();
		}

		// edgeDictionary only
		//	key : edge id or element id
		//	value : side index array of edge or element
		// return result to aMatchedKey, aMatchedSide
		// aMatchedKey : edge id or element id - can be duplicated
		// aMatchedSide : side index
		public static void GetMatchedKeySideArray(List<UInt32> aKey, Dictionary<UInt32, EdgeSide> edgeDictionary, List<UInt32> aMatchedKey, List<Int32> aMatchedSide) {
			if(edgeDictionary.Count < 1) { return; }
			
			aMatchedKey.Clear(); aMatchedSide.Clear();
			// Each key found in the dictionary adds one entry per side to both lists, so the lists
			// stay the same length. For example, key 7 holding N2|N4 adds 7,7 and 1,3. Keys absent
			// from the dictionary are skipped, and a repeated key in aKey is added again.
			foreach(UInt32 id in aKey) {
				if(edgeDictionary.Keys.Contains(id)) {
					EdgeSide ele = edgeDictionary[id];
					int[] sideArr = ele.ToIntArray();
					for(int s = 0; s < sideArr.Length; s++) {
						aMatchedKey.Add(id);
					}
					aMatchedSide.AddRange(ele.ToIntArray());
				}
			}
		}
	}
}
