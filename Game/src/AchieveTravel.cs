/*
 * Tracks distance for one way of travel, chosen by the type string "Walk", "Vehicle" or "Mount",
 * against a whole-number target that the text calls meters. Start and each distance change read
 * the matching running total straight from the distance counter, so progress is the counter's
 * total rather than a saved value. Once the total meets the target it is clamped, the handler is
 * removed and Activate runs. Any other type string gives an empty description and leaves progress
 * at zero.
 */
using UnityEngine;

public class AchieveTravel : AchieveOption
{
	int distance;
	int travelled;
	string type;

	public AchieveTravel(AchieveXml.Travel xml, Achievement achieve)
		: base (achieve)
	{
		distance = xml.distance;
		type = xml.type;
	}

	public override string GetDesc()
	{
		string s = string.Empty;
		if (type == "Walk")
		{
			//Walk {0} meters.
			s += com.quavarex.i18n.T.Achievements(	"Walk {0} meters.", distance.ToString());
		}
		else if (type == "Vehicle")
		{
			//Drive {0} meters in vehicle.
			s += com.quavarex.i18n.T.Achievements(	"Drive {0} meters in vehicle.", distance.ToString());
		}
		else if (type == "Mount")
		{
			//Travel {0} meters while mounted on the creature.
			s += com.quavarex.i18n.T.Achievements(	"Travel {0} meters while mounted on the creature.", distance.ToString());
		}

		return s;
	}

	public override void SetBar(UIFilledSprite bar, UILabel count, bool rewardClaimed)
	{
		if (rewardClaimed)
		{
			travelled = distance;
		}

		// 250 of a 1000 target gives a fill of 0.25.
		bar.fillAmount = (float)travelled / distance;
		count.text = travelled+"/"+distance;
	}

	public override void Start()
	{
		DistanceCounter dist = DistanceCounter.instance;
		travelled = 0;
		if (type == "Walk")
		{
			travelled += dist.distanceTravelled;
		}
		else if (type == "Vehicle")
		{
			travelled += dist.distanceTravelledInVehicle;
		}
		else if (type == "Mount")
		{
			travelled += dist.distanceTravelledMounted;
		}

		// The handler is removed first, so a repeated Start cannot subscribe it twice.
		dist.OnDistanceChange -= OnDistanceChange;
		if (travelled < distance)
		{
			dist.OnDistanceChange += OnDistanceChange;
		}
		else
		{
			travelled = distance;
		}
	}

	void OnDistanceChange(DistanceCounter distanceCounter)
	{
		if (type == "Walk")
		{
			// This assigns rather than adds, because the counter already holds running totals.
			travelled = distanceCounter.distanceTravelled;
		}
		else if (type == "Vehicle")
		{
			travelled = distanceCounter.distanceTravelledInVehicle;
		}
		else if (type == "Mount")
		{
			travelled = distanceCounter.distanceTravelledMounted;
		}

		if (travelled >= distance)
		{
			travelled = distance;
			distanceCounter.OnDistanceChange -= OnDistanceChange;
			Activate();
		}
	}

	public override bool Verify()
	{
		return (travelled >= distance);
	}
}
