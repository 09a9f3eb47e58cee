namespace IxmeLia
{
	using System;
	using System.IO;
	using System.Text;

    public class LegacyFileIO
    {
        /// <summary>
        /// Writes exactly Len bytes, cutting Text short or padding with zeros. Each char is written
        /// as its low byte, so one char always takes one byte.
        /// </summary>
        public static void WriteFixedLengthString(BinaryWriter bw, string Text, int Len)
        {
            int i;

            char[] C = Text.ToCharArray();
            char zero = (char)(0);

            for (i = 0; i < Len; i++)
            {
                if (i < C.Length)
                    bw.Write((byte)C[i]);
                else
                    bw.Write((byte)zero);
            }
        }

        /// <summary>
        /// Always consumes Len bytes so the stream stays aligned. Text stops at the first zero
        /// byte, and each byte becomes one char.
        /// </summary>
        public static string ReadFixedLengthString(BinaryReader br, int Len)
        {
            int i;
            byte temp;

            StringBuilder SB = new StringBuilder();
            Boolean Valid = true;

            for (i = 0; i < Len; i++)
            {
                temp = br.ReadByte();

                if (temp == 0)
                    Valid = false;

                if (Valid)
                    SB.Append(Convert.ToChar(temp));
            }

            return (SB.ToString());
        }
    }
}
