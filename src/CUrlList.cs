/*
 * Holds a list of CUrlItem records stored in Url.xml or Sys.xml, with every string field passed
 * through Module1.Encrypt. GetFromXML reads one of the two files, gives nameless items their
 * address as name, and runs Decrypt over all items when the list's bFLG is true. PutToXML encrypts
 * the items in place, writes Url.xml and decrypts them back, so callers keep working with the same
 * objects. Add merges a second list, appending only items whose addresses match none already held.
 * Every list GetFromXML returns has bFLG false.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace UrlMailReciever
{
	public class CUrlList
	{
		/// <summary>
		/// Never null after construction. Add replaces it with a larger array through Array.Resize,
		/// so a reference to the old array taken earlier does not see appended items.
		/// </summary>
		public CUrlItem[]	items;
		/// <summary>
		/// One flag for the whole list: true means every item's string fields hold Encrypt output
		/// rather than readable text.
		/// </summary>
		public bool			bFLG;

		public CUrlList()
		{
			this.bFLG = false;
			// An empty array rather than null lets every loop over items run zero times without a
			// check.
			this.items = new CUrlItem[0];
		}

		/// <summary>
		/// Appends the items of zList that share no address with any item already here, keeping
		/// zList's order. Example: 3 items here and 4 in zList, one of them matching, gives iNewCount
		/// 3; the array grows to 6 and the new items fill slots 3 to 5.
		/// </summary>
		public void Add( CUrlList zList )
		{
			int i;
			int j,iNewCount = 0,iOldCount;
			// The first pass only counts the zList items that match nothing here, so the array can
			// be resized once to the exact size.
			for( i = 0 ; i < zList.items.Length ; i++ ){
				for( j = 0 ; j < this.items.Length ; j++ ){

					// && binds tighter than ||, so each three-line group is one test: both
					// addresses are non-empty and equal. The nine groups pair each of zList's
					// three addresses with each of this item's three. An empty address never
					// matches, so a zList item whose addresses are all empty is always appended.
					// string.Compare with no options is case-sensitive, and Length is read on
					// every address, so none may be null.
					if( zList.items[i].zAddress.Length > 0 &&
						this.items[j].zAddress.Length > 0 &&
						string.Compare( zList.items[i].zAddress , ( this.items[j].zAddress ) ) == 0 ||

						zList.items[i].zAddress2.Length > 0 &&
						this.items[j].zAddress.Length > 0 &&
						string.Compare( zList.items[i].zAddress2 , ( this.items[j].zAddress ) ) == 0 ||

						zList.items[i].zAddress3.Length > 0 &&
						this.items[j].zAddress.Length > 0 &&
						string.Compare( zList.items[i].zAddress3 , ( this.items[j].zAddress ) ) == 0 ||

						zList.items[i].zAddress.Length > 0 &&
						this.items[j].zAddress2.Length > 0 &&
						string.Compare( zList.items[i].zAddress , ( this.items[j].zAddress2 ) ) == 0 ||
						
						zList.items[i].zAddress2.Length > 0 &&
						this.items[j].zAddress2.Length > 0 &&
						string.Compare( zList.items[i].zAddress2 , ( this.items[j].zAddress2 ) ) == 0 ||
						
						zList.items[i].zAddress3.Length > 0 &&
						this.items[j].zAddress2.Length > 0 &&
						string.Compare( zList.items[i].zAddress3 , ( this.items[j].zAddress2 ) ) == 0 ||
						
						zList.items[i].zAddress.Length > 0 &&
						this.items[j].zAddress3.Length > 0 &&
						string.Compare( zList.items[i].zAddress , ( this.items[j].zAddress3 ) ) == 0 ||

						zList.items[i].zAddress2.Length > 0 &&
						this.items[j].zAddress3.Length > 0 &&
						string.Compare( zList.items[i].zAddress2 , ( this.items[j].zAddress3 ) ) == 0 ||

						zList.items[i].zAddress3.Length > 0 &&
						this.items[j].zAddress3.Length > 0 &&
						string.Compare( zList.items[i].zAddress3 , ( this.items[j].zAddress3 ) ) == 0
						) break;
				}
				// The inner loop ends with j equal to Length only when no group matched. With no
				// items here it never runs, so every zList item counts as new.
				if( j >= this.items.Length ) iNewCount++;
			}
			
			// Saved before the resize, because after it this.items.Length also counts the empty
			// new slots.
			iOldCount = this.items.Length;
			// Array.Resize allocates a new array and copies the old items. The iNewCount new slots
			// stay null until the loop below fills them.
			System.Array.Resize( ref this.items , iOldCount + iNewCount );

			// j restarts as the next free slot at iOldCount and moves up by one per appended item,
			// ending at iOldCount + iNewCount.
			for( i = 0 , j = iOldCount ; i < zList.items.Length ; i++ ){
				int k;
				// Only the iOldCount original items are compared, never items appended earlier in
				// this loop. Two matching items inside zList are both appended, and the counting
				// pass applies the same rule, so every new slot gets filled.
				for( k = 0 ; k < iOldCount ; k++ ){
					// This test must stay identical to the one in the counting pass. If they
					// differed, the number of items appended would no longer equal iNewCount,
					// leaving null slots or running past the array's end.
					if(
						zList.items[i].zAddress.Length > 0 &&
						this.items[k].zAddress.Length > 0 &&
						string.Compare( zList.items[i].zAddress , ( this.items[k].zAddress ) ) == 0 ||

						zList.items[i].zAddress2.Length > 0 &&
						this.items[k].zAddress.Length > 0 &&
						string.Compare( zList.items[i].zAddress2 , ( this.items[k].zAddress ) ) == 0 ||

						zList.items[i].zAddress3.Length > 0 &&
						this.items[k].zAddress.Length > 0 &&
						string.Compare( zList.items[i].zAddress3 , ( this.items[k].zAddress ) ) == 0 ||

						zList.items[i].zAddress.Length > 0 &&
						this.items[k].zAddress2.Length > 0 &&
						string.Compare( zList.items[i].zAddress , ( this.items[k].zAddress2 ) ) == 0 ||
						
						zList.items[i].zAddress2.Length > 0 &&
						this.items[k].zAddress2.Length > 0 &&
						string.Compare( zList.items[i].zAddress2 , ( this.items[k].zAddress2 ) ) == 0 ||
						
						zList.items[i].zAddress3.Length > 0 &&
						this.items[k].zAddress2.Length > 0 &&
						string.Compare( zList.items[i].zAddress3 , ( this.items[k].zAddress2 ) ) == 0 ||
						
						zList.items[i].zAddress.Length > 0 &&
						this.items[k].zAddress3.Length > 0 &&
						string.Compare( zList.items[i].zAddress , ( this.items[k].zAddress3 ) ) == 0 ||

						zList.items[i].zAddress2.Length > 0 &&
						this.items[k].zAddress3.Length > 0 &&
						string.Compare( zList.items[i].zAddress2 , ( this.items[k].zAddress3 ) ) == 0 ||

						zList.items[i].zAddress3.Length > 0 &&
						this.items[k].zAddress3.Length > 0 &&
						string.Compare( zList.items[i].zAddress3 , ( this.items[k].zAddress3 ) ) == 0
					) break;
				}
				if( k >= iOldCount ){
					// The same CUrlItem object is stored, so both lists share it afterwards.
					// Changes made through one list, such as PutToXML's in-place Encrypt and
					// Decrypt, show in the other.
					this.items[j++] = zList.items[i];
				}
			}
		}
		

		/// <summary>
		/// bUsr true reads Url.xml and false reads Sys.xml. Decrypt runs only when the list was
		/// read with bFLG true; otherwise the strings are used as read.
		/// </summary>
		static public CUrlList GetFromXML( bool bUsr )
		{
			CUrlList zList;
			if( bUsr ) zList = Module1.ReadUrlList( "Url.xml" );
			else zList = Module1.ReadUrlList( "Sys.xml" );
			int i;
			for( i = 0 ; i < zList.items.Length ; i++ ){
				// An empty name takes the address before either field goes through Decrypt, so both
				// then get the same Decrypt treatment.
				if( zList.items[i].zName.Length == 0 ){
					zList.items[i].zName = zList.items[i].zAddress;
				}
				// bFLG belongs to the whole list, so every item either goes through Decrypt or none
				// does.
				if( zList.bFLG ){
					zList.items[i].zName = Module1.Decrypt( zList.items[i].zName , "UrlMailReciever" );
					zList.items[i].zAddress = Module1.Decrypt( zList.items[i].zAddress , "UrlMailReciever" );
					zList.items[i].zAddress2 = Module1.Decrypt( zList.items[i].zAddress2 , "UrlMailReciever" );
					zList.items[i].zAddress3 = Module1.Decrypt( zList.items[i].zAddress3 , "UrlMailReciever" );
					zList.items[i].zPattern1 = Module1.Decrypt( zList.items[i].zPattern1 , "UrlMailReciever" );
					zList.items[i].zPattern2 = Module1.Decrypt( zList.items[i].zPattern2 , "UrlMailReciever" );
					zList.items[i].zSkipPattern1 = Module1.Decrypt( zList.items[i].zSkipPattern1 , "UrlMailReciever" );
					zList.items[i].zSkipPattern2 = Module1.Decrypt( zList.items[i].zSkipPattern2 , "UrlMailReciever" );
					zList.items[i].zSkipPattern3 = Module1.Decrypt( zList.items[i].zSkipPattern3 , "UrlMailReciever" );
					zList.items[i].zSkipPattern4 = Module1.Decrypt( zList.items[i].zSkipPattern4 , "UrlMailReciever" );
					zList.items[i].zSkipPattern5 = Module1.Decrypt( zList.items[i].zSkipPattern5 , "UrlMailReciever" );
					zList.items[i].zSkipPattern6 = Module1.Decrypt( zList.items[i].zSkipPattern6 , "UrlMailReciever" );
					zList.items[i].zPausePattern1 = Module1.Decrypt( zList.items[i].zPausePattern1 , "UrlMailReciever" );
					zList.items[i].zPausePattern2 = Module1.Decrypt( zList.items[i].zPausePattern2 , "UrlMailReciever" );
					zList.items[i].zPausePattern3 = Module1.Decrypt( zList.items[i].zPausePattern3 , "UrlMailReciever" );
					zList.items[i].zPausePattern4 = Module1.Decrypt( zList.items[i].zPausePattern4 , "UrlMailReciever" );
					zList.items[i].zPausePattern5 = Module1.Decrypt( zList.items[i].zPausePattern5 , "UrlMailReciever" );
					zList.items[i].zPausePattern6 = Module1.Decrypt( zList.items[i].zPausePattern6 , "UrlMailReciever" );
					zList.items[i].zUrl = Module1.Decrypt( zList.items[i].zUrl , "UrlMailReciever" );
				}
			}
			if( zList.bFLG ){
				// Cleared once after the loop, because the loop tests bFLG for every item and
				// clearing it earlier would stop Decrypt after the first item.
				zList.bFLG = false;
			}else{
				// Only the Url.xml list is written back. A Sys.xml list read with bFLG false is
				// returned without Decrypt and without being saved.
				if( bUsr ) CUrlList.PutToXML( zList );
			}
			return zList;
		}

		/// <summary>
		/// Always writes Url.xml, including for a list that was read from Sys.xml. Like the other
		/// classes, it changes the items in place and restores them through Decrypt after
		/// WriteUrlList.
		/// </summary>
		static public void PutToXML( CUrlList zList )
		{
			int i;
			// Every string field of every item is replaced in place by its Encrypt result before
			// the write.
			for( i = 0 ; i < zList.items.Length ; i++ ){
				zList.items[i].zName = Module1.Encrypt( zList.items[i].zName , "UrlMailReciever" );
				zList.items[i].zAddress = Module1.Encrypt( zList.items[i].zAddress , "UrlMailReciever" );
				zList.items[i].zAddress2 = Module1.Encrypt( zList.items[i].zAddress2 , "UrlMailReciever" );
				zList.items[i].zAddress3 = Module1.Encrypt( zList.items[i].zAddress3 , "UrlMailReciever" );
				zList.items[i].zPattern1 = Module1.Encrypt( zList.items[i].zPattern1 , "UrlMailReciever" );
				zList.items[i].zPattern2 = Module1.Encrypt( zList.items[i].zPattern2 , "UrlMailReciever" );
				zList.items[i].zSkipPattern1 = Module1.Encrypt( zList.items[i].zSkipPattern1 , "UrlMailReciever" );
				zList.items[i].zSkipPattern2 = Module1.Encrypt( zList.items[i].zSkipPattern2 , "UrlMailReciever" );
				zList.items[i].zSkipPattern3 = Module1.Encrypt( zList.items[i].zSkipPattern3 , "UrlMailReciever" );
				zList.items[i].zSkipPattern4 = Module1.Encrypt( zList.items[i].zSkipPattern4 , "UrlMailReciever" );
				zList.items[i].zSkipPattern5 = Module1.Encrypt( zList.items[i].zSkipPattern5 , "UrlMailReciever" );
				zList.items[i].zSkipPattern6 = Module1.Encrypt( zList.items[i].zSkipPattern6 , "UrlMailReciever" );
				zList.items[i].zPausePattern1 = Module1.Encrypt( zList.items[i].zPausePattern1 , "UrlMailReciever" );
				zList.items[i].zPausePattern2 = Module1.Encrypt( zList.items[i].zPausePattern2 , "UrlMailReciever" );
				zList.items[i].zPausePattern3 = Module1.Encrypt( zList.items[i].zPausePattern3 , "UrlMailReciever" );
				zList.items[i].zPausePattern4 = Module1.Encrypt( zList.items[i].zPausePattern4 , "UrlMailReciever" );
				zList.items[i].zPausePattern5 = Module1.Encrypt( zList.items[i].zPausePattern5 , "UrlMailReciever" );
				zList.items[i].zPausePattern6 = Module1.Encrypt( zList.items[i].zPausePattern6 , "UrlMailReciever" );
				zList.items[i].zUrl = Module1.Encrypt( zList.items[i].zUrl , "UrlMailReciever" );
				// bFLG is set inside the loop, so a list with no items is written with bFLG as it
				// stood.
				zList.bFLG = true;
			}
			// If WriteUrlList throws, the restore loop below does not run, and the caller's items
			// keep their Encrypt results with bFLG true.
			Module1.WriteUrlList( zList , "Url.xml" );
			for( i = 0 ; i < zList.items.Length ; i++ ){
				// The restore pass gets readable values back only as far as Decrypt with the same
				// key undoes Encrypt.
				zList.items[i].zName = Module1.Decrypt( zList.items[i].zName , "UrlMailReciever" );
				zList.items[i].zAddress = Module1.Decrypt( zList.items[i].zAddress , "UrlMailReciever" );
				zList.items[i].zAddress2 = Module1.Decrypt( zList.items[i].zAddress2 , "UrlMailReciever" );
				zList.items[i].zAddress3 = Module1.Decrypt( zList.items[i].zAddress3 , "UrlMailReciever" );
				zList.items[i].zPattern1 = Module1.Decrypt( zList.items[i].zPattern1 , "UrlMailReciever" );
				zList.items[i].zPattern2 = Module1.Decrypt( zList.items[i].zPattern2 , "UrlMailReciever" );
				zList.items[i].zSkipPattern1 = Module1.Decrypt( zList.items[i].zSkipPattern1 , "UrlMailReciever" );
				zList.items[i].zSkipPattern2 = Module1.Decrypt( zList.items[i].zSkipPattern2 , "UrlMailReciever" );
				zList.items[i].zSkipPattern3 = Module1.Decrypt( zList.items[i].zSkipPattern3 , "UrlMailReciever" );
				zList.items[i].zSkipPattern4 = Module1.Decrypt( zList.items[i].zSkipPattern4 , "UrlMailReciever" );
				zList.items[i].zSkipPattern5 = Module1.Decrypt( zList.items[i].zSkipPattern5 , "UrlMailReciever" );
				zList.items[i].zSkipPattern6 = Module1.Decrypt( zList.items[i].zSkipPattern6 , "UrlMailReciever" );
				zList.items[i].zPausePattern1 = Module1.Decrypt( zList.items[i].zPausePattern1 , "UrlMailReciever" );
				zList.items[i].zPausePattern2 = Module1.Decrypt( zList.items[i].zPausePattern2 , "UrlMailReciever" );
				zList.items[i].zPausePattern3 = Module1.Decrypt( zList.items[i].zPausePattern3 , "UrlMailReciever" );
				zList.items[i].zPausePattern4 = Module1.Decrypt( zList.items[i].zPausePattern4 , "UrlMailReciever" );
				zList.items[i].zPausePattern5 = Module1.Decrypt( zList.items[i].zPausePattern5 , "UrlMailReciever" );
				zList.items[i].zPausePattern6 = Module1.Decrypt( zList.items[i].zPausePattern6 , "UrlMailReciever" );
				zList.items[i].zUrl = Module1.Decrypt( zList.items[i].zUrl , "UrlMailReciever" );
				// Also cleared per item, so an empty list leaves bFLG untouched.
				zList.bFLG = false;
			}
		}
	}

}
