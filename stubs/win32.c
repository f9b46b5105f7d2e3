/* Plain stand-in for the Windows font calls that B_Font imports (gdi32, user32, kernel32): each answers success. */
int AddFontResource(const char *lpFileName) { return 1; }
int RemoveFontResource(const char *lpFileName) { return 1; }
int SendMessage(int hWnd, unsigned int Msg, int wParam, int lParam) { return 0; }
int WriteProfileString(const char *lpszSection, const char *lpszKeyName, const char *lpszString) { return 1; }
