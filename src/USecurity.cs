using System;

namespace Pair_ELNERO
{
    public class USecurity
    {

        public const String agentstring="ELRIVO05";
        public USecurity()
        {
        }

        public bool CheckActive(String ownerstring,String agentstring,String activestring)
        {
            if (ownerstring.Length == 0)
            {
                return false;
            }

            if (agentstring.Length == 0)
            {
                return false;
            }

            if (activestring.Length == 0)
            {
                return false;
            }



            // Convert to char array

            char[] agentbyte = ownerstring.ToCharArray();
            

            // convert to long

            shiftchartolong(agentbyte);

            // convert to char array

            agentbyte = agentstring.ToCharArray();


            // convert to long
            shiftchartolong(agentbyte);

            if (GenerateActive(ownerstring, agentstring) == activestring)
            {
                return true;
            }

            return false;

        }

        public string GenerateActive(String ownerstring, String agentstring)
        {

            int i;
            int j;

            String result;

            if (ownerstring.Length == 0)
            {
                return "";
            }

            if (agentstring.Length == 0)
            {
                return "";
            }

            // Convert to char array

            char[] ownerbyte = ownerstring.ToCharArray();
            char[] agentbyte = agentstring.ToCharArray();

            // convert to long

            long[] owner = shiftchartolong(ownerbyte);
            long[] agent = shiftchartolong(agentbyte);
            long[] activeKEY = shiftchartolong(agentbyte);


            for (i = 0; i <= agent.Length - 1; i++)
            {
                for (j = 0; j <= owner.Length - 1; j++)
                {
                    activeKEY[i] = activeKEY[i] + owner[j];
                }
            }

            result = "";
          
            

            for (int k = 0; k <= agent.Length - 1; k++)
            {
                result = result + activeKEY[k].ToString().Trim();
            }

            result = result.Substring(1, 10);

            return result;

        }


        private long[] shiftchartolong(char[] shiftchar)
        {
           
            long[] result=new long[shiftchar.Length];

            for (long i = 0;i<=result.Length-1;i++)
            {
                result[i] = (long) shiftchar[i];
            }

            return result;

        }

        private long shiftlongtobelowdecade(long shiftlong)
        {
            return shiftlong % 10;
        }


    }
}
