/*
 * Marks a string as numeric when every character is a digit or a dot. "12.5" and "1.2.3" pass,
 * "1a" fails, and "" fails because the loop never runs.
 */
using System;

    namespace solutions
{
    class clsValidateNumeric
    {
        bool m_value = false;
        string constat = "0123456789.";
        public clsValidateNumeric(string _value)
        {
            for(int i = 0;i < _value.Length; i++)
            {

                int j = constat.IndexOf(_value[i]);
                // A single rejected character fixes the result as false and ends the scan.
                if (j >= 0) { m_value = true; }
                else { m_value = false; break; }

            }
        }
        
        public bool number
        {
            get { return m_value; }
        }
    }
}
