/*
 * Plays the penalty shootout through swipes. After key C, each long swipe's direction picks the
 * keeper's save; a user's kick plays exactly one save; a short swipe doesn't kick.
 */
using UnityEngine;
using Xunit;

public class ShootoutTests
{
	[Fact]
	public void The_users_keeper_dives_by_the_swipe()
	{
		Host host = new Host("FootbalPenaltyShootout");
		Animation player = host.Find<Animation>();
		Animation keeper = host.Find<GoalieAnimation>().GetComponent<Animation>();
		host.Command("key C");
		// 400 and 300 pixels pass the 108-pixel threshold, which is 10% of the stub's 1080-pixel
		// screen width.
		host.Command("swipe 500 500 900 800");
		Assert.True(player.IsPlaying("tiro"));
		Assert.True(keeper.IsPlaying("portero_despeje_lateral_izquierdo_alto"));
		host.Command("swipe 500 500 100 300");
		Assert.True(keeper.IsPlaying("portero_despeje_lateral_derecho_raso"));
		host.Command("swipe 500 500 500 900");
		Assert.True(keeper.IsPlaying("portero_levanta_balon"));

		player.Stop();
		keeper.Stop();
		// 10 and 20 pixels stay under 108, so the player doesn't kick.
		host.Command("swipe 500 500 510 520");
		Assert.False(player.IsPlaying("tiro"));
	}

	[Fact]
	public void The_users_kick_plays_one_random_save()
	{
		Host host = new Host("FootbalPenaltyShootout");
		host.Command("swipe 500 200 520 900");
		Assert.True(host.Find<Animation>().IsPlaying("tiro"));
		string[] saves = { "portero_despeje_lateral_derecho_alto", "portero_despeje_lateral_izquierdo_alto", "portero_levanta_balon", "portero_despeje_lateral_izquierdo_raso", "portero_despeje_lateral_derecho_raso" };
		Assert.Single(saves, save => host.Find<GoalieAnimation>().GetComponent<Animation>().IsPlaying(save));
		// The kick flag is expected to be cleared once the kick has played.
		Assert.False(host.Find<SwipeControl>().isKickedPlayer);
	}
}
