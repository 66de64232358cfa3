using System;
using System.Runtime.InteropServices;

namespace Pair_ELNERO
{
    public class USound
    {

		/// <summary>
		/// Play Options
		/// </summary>
		private enum Flags
		{
			SND_SYNC		=0,
			
			SND_ASYNC		=0x1,
			
			SND_NODEFAULT	=0x2,
			
			SND_MEMORY		=0x4,
			
			SND_LOOP		=0x8,
			
			SND_NOSTOP		=0x10,
			
			SND_NOWAIT		=0x00002000,
			
			SND_ALIAS		=0x00010000,
			
			SND_ALIAS_ID	=0x00110000,
			
			SND_FILENAME	=0x00020000,
			
			SND_RESOURCE	=0x00040004
		}
	
		/// <summary>
		/// Buffer to hold the soundfile.
		/// </summary>
		private byte [] soundBytes;

		/// <summary>
		/// Keeps soundBytes in place while the device plays it after the call has returned.
		/// </summary>
		private GCHandle soundPin;

		/// <summary>
		/// Win CE Play Sound API
		/// </summary>
		/// <param name="szSound"></param>
		/// <param name="hMod"></param>
		/// <param name="flags"></param>
		/// <returns></returns>
		[DllImport("CoreDll.DLL", EntryPoint = "PlaySound", SetLastError = true)]
		static extern private int WCE_PlaySoundBytes(byte [] szSound, IntPtr hMod, int flags);
	
		public USound()
		{
		}
	
		public USound(System.IO.Stream soundStream)
		{
			soundBytes = new byte[soundStream.Length];
			soundStream.Read (soundBytes, 0, (int)soundStream.Length);
			soundPin = GCHandle.Alloc(soundBytes, GCHandleType.Pinned);
		}

		~USound()
		{
			if (soundPin.IsAllocated) soundPin.Free();
		}
	
		public void Play()
		{
			WCE_PlaySoundBytes(soundBytes,System.IntPtr.Zero,(int)Flags.SND_ASYNC | (int)Flags.SND_MEMORY);
		}
	
		public void Play(System.IO.Stream soundStream)
		{
			GCHandle lastPin = soundPin;
			soundBytes = new byte[soundStream.Length];
			soundStream.Read (soundBytes, 0, (int)soundStream.Length);
			soundPin = GCHandle.Alloc(soundBytes, GCHandleType.Pinned);
			WCE_PlaySoundBytes(soundBytes,System.IntPtr.Zero,(int)Flags.SND_ASYNC | (int)Flags.SND_MEMORY);
			// The new sound has stopped the last one, so its bytes may move now.
			if (lastPin.IsAllocated) lastPin.Free();
		}

    }
}
