/*
 * Contract a form implements to set its languages, skin name and validation provider.
 */
namespace Miberex
{
    public interface IForm
    {
        void SetLanguages();

        void SetLookAndFeelSkinName(string skinName);

        void SetValidationProvider();
    }
}
