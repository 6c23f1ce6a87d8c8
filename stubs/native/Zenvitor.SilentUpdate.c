/* Stand-in for the maker's native Zenvitor.SilentUpdate.dll (the program's silent self-updater):
   there is no update service here, so UpdateMain finds nothing to install and returns 0. */
int UpdateMain(void)
{
	return 0;
}
