/* Stands in for the iOS app's native side (ads, store and leaderboard) that GamePlugin reaches
   through [DllImport("__Internal")]: each function prints its name and argument. The build
   compiles it to lib__Internal.so beside the assemblies, where .NET finds it by that name. */
#include <stdio.h>

static void say(const char *call)
{
	printf("ios: %s\n", call);
	fflush(stdout);
}

static void sayNumber(const char *name, int value)
{
	printf("ios: %s(%d)\n", name, value);
	fflush(stdout);
}

void _removeAdds(void) { say("_removeAdds()"); }
void _onAddsPositionChange(int isBottom) { sayNumber("_onAddsPositionChange", isBottom); }
void _showAdds(int showAdds) { sayNumber("_showAdds", showAdds); }
void _postScore(int score) { sayNumber("_postScore", score); }
void _showLeaderBoard(void) { say("_showLeaderBoard()"); }
void _showChartBoost(void) { say("_showChartBoost()"); }
void _purchasePowerUp(void) { say("_purchasePowerUp()"); }
