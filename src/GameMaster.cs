/*
 * Keeps one game's play mode, level, score, status and sound code in private fields that are read
 * and written only through get/set pairs, none of which checks its argument against the constants.
 * The constructor seeds mode and level from a new GameRegistry, zeroes the score and sets the
 * status to playing; extrabonus is a calculation that reads and writes no field.
 */
using System;
using System.Windows.Forms;
using System.Resources;

namespace Pair_ELNERO
{
	/// <summary>
	/// Holds the play mode, level, score, status and sound setting of a game.
	/// </summary>
	public class GameMaster
	{
		// play mode
		public const int PLAYMODE_A = 1;
		public const int PLAYMODE_B = 2;

		// level
		public const int LEVEL_MIN = 0;
		public const int LEVEL_MAX = 5;
		public const int LEVEL_NU = 0;
		public const int LEVEL_01 = 1;
		public const int LEVEL_02 = 2;
		public const int LEVEL_03 = 3;
		public const int LEVEL_04 = 4;
		public const int LEVEL_05 = 5;
		public const int LEVEL_06 = 6;

		// score
		public const long SCORE_NULL = 0;
		public const long SCORE_ZERO = 0;

		// game status
		public const int GAMESTATUS_NULL = 0;
		public const int GAMESTATUS_PLAY = 1;
		public const int GAMESTATUS_PAUSE = 2;
		public const int GAMESTATUS_TIMEUP = 3;
		public const int GAMESTATUS_FINISH = 4;

		// sound
		public const int SOUND_ON = 1;
		public const int SOUND_OFF = 2;

		private int playmode;
		private int level;
		private long score;
		private int gamestatus;
		private int sound;

		/// <summary>
		/// Sound is not assigned here, so sound_get returns the int default 0 until sound_set is
		/// called.
		/// </summary>
		public GameMaster()
		{
			GameRegistry gameregistry = new GameRegistry();

			playmode_set(Convert.ToInt32(gameregistry.Option_Mode));
			level_set(Convert.ToInt32(gameregistry.Option_Level));
			score_set(SCORE_ZERO);
			gamestatus_set(GAMESTATUS_PLAY);
		} //GameMaster() ;

		public long extrabonus(long elapsedtime, long accuracy, long combo)
		{
			// Each term is divided by 10 with integer truncation before the sum is scaled by 100,
			// e.g. elapsedtime 57, accuracy 85, combo 23 gives (14 + 8 + 2) * 100 = 2400; an
			// elapsedtime above 200 makes the first term negative.
			return ((200 - elapsedtime) / 10 + accuracy / 10 + combo / 10) * 100;
		}

		public int playmode_get()
		{
			return playmode;
		}

		public void playmode_set(int l)
		{
			playmode = l;
		}

		public int level_get()
		{
			return level;
		}

		public void level_set(int l)
		{
			level = l;
		}

		public long score_get()
		{
			return score;
		}

		public void score_set(long s)
		{
			score = s;
		}

		public int gamestatus_get()
		{
			return gamestatus;
		}

		public void gamestatus_set(int gs)
		{
			gamestatus = gs;
		}

		public int sound_get()
		{
			return sound;
		}

		public void sound_set(int s)
		{
			sound = s;
		}
	
	}
}
