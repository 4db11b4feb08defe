namespace Planet.Tools
{
    public static class UserNameExtensions
    {
        /// <summary>
        /// The index of the first character a user name may not hold, or -1 when there is none.
        /// Letters, digits, '_' and spaces are allowed; spaces at the ends are trimmed later by the
        /// callers.
        /// </summary>
        public static int ValidateUserName(this string name)
        {
            for (int i = 0; i < name.Length; i++)
            {
                char symbol = name[i];
                if (!char.IsLetterOrDigit(symbol) && symbol != '_' && symbol != ' ')
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
