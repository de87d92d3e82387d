/*
 * Song list for the iOS music manager, with lookup by database id or path and adding of new songs.
 * Each new song gets its database id from the media database, and every added or committed song is
 * linked back to this list.
 */
using System;
using System.IO;

using ZALRELIN.Device;
namespace ZALRELIN.Device.IOS{
	internal class MusicList : DataItemList<Music, IAudio>, IAudioList{
		IOSMusicManager owner;

		public MusicList(IOSMusicManager owner){
			this.owner = owner;
		}
		#region IAudioList 成员

		/// <summary>
		/// The boxed id must be an Int64, or the unboxing cast throws.
		/// </summary>
		IAudio IAudioList.Find(object id){
			return this.Find((Int64)id);
		}

		public IAudio Find(long id){
			foreach (Music music in this)
			{
			    if (music.Id == id)
			    {
			        return music;
			    }
			}
			return null;
		}

		public IAudio Find(string path){
			foreach (Music music in this)
			{
				// Paths are compared case-sensitively with String.Compare, and the first match
				// wins.
				if ( String.Compare(music.Path, path) == 0)
				{
					return music;
				}
			}
			return null;
		}

		public IAudio Add(string fileName){
			return Add(fileName, ZALRELIN.Device.MediaCategoryType.Music);
		}
		/// <summary>
		/// Reserves a database entry for the category first and assigns the returned id to the song
		/// before it joins the list.
		/// </summary>
		public IAudio Add(string destFileName, MediaCategoryType category){
			Music music = new Music(destFileName, category);
			Int64 result;
		    owner.MediaDB.BeginAddMedia(out result, IOSMediaManager.CategoryToDBCategory(category));
			music.Assign(result);
			base.Add(music);
			return music;
		}
	
		public IAudio Add(string sMusicPath, string destFileName){
			return  null;
		}
		#endregion

		protected override void OnItemChanged(DataItemChangeEventArgs e)
		{
			base.OnItemChanged (e);
			// Added and committed items get this list as Parent.
			if (e.Action == DataItemAction.Commit || e.Action == DataItemAction.Add)
			{
				Music music = (Music)e.DataItem;
				music.Parent = this;
			}
		}
		public IOSMusicManager MusicManager{
			get{ return this.owner;}
		}
    }
}
