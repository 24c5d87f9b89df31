/*
 * Stand-in for the Windows theme renderer call that WizardPages makes, built as libuxtheme.so.
 * There is no theme to draw from here: it draws nothing and reports success.
 */
int DrawThemeParentBackground(void *hwnd, void *hdc, void *rect)
{
    return 0;
}
