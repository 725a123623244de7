/* Stand-in for Windows CE's coredll PlaySound, which no machine here has: it plays nothing, names the
   file it was asked for on standard error and returns whether that file exists. */
#include <stdio.h>
#include <string.h>
#include <unistd.h>

int PlaySound(const char *szSound, void *hMod, int flags)
{
	char path[4096];
	char *c;
	strncpy(path, szSound ? szSound : "", sizeof(path) - 1);
	path[sizeof(path) - 1] = '\0';
	for (c = path; *c; c++)
		if (*c == '\\')
			*c = '/';
	int found = access(path, F_OK) == 0;
	fprintf(stderr, "PlaySound: %s (%s)\n", path, found ? "found" : "missing");
	return found;
}
