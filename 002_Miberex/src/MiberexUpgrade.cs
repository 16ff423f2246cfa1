namespace Miberex
{
    public class MiberexUpgrade
    {
        /// <summary>
        /// Chooses the production template when LocalParams.xml has to be written anew. This build
        /// is not a production build.
        /// </summary>
        public static bool isProd = false;
    }
}
