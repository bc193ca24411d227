using UnityEngine;

public class ProjectileVelocity : MonoBehaviour {
	
	
	/// <summary>
	/// Returns the launch speed needed along the tilted forward axis of objectToMove to reach
	/// targetPoint; it rotates objectToMove as a side effect.
	/// </summary>
	public static float InitialVelocity(Vector3 targetPoint,Transform objectToMove,float angle)
	{
		//Moves object to horizontal plane of target point.
		Vector3 _mtargetPoint=new Vector3(targetPoint.x,objectToMove.position.y,targetPoint.z);
	    objectToMove.LookAt(_mtargetPoint);

        //Calculating the distance between current position of ai and target point
        Vector3 targetVector = targetPoint - objectToMove.transform.position;
        Vector3 horizontalDirection=targetVector.normalized;//=Horizontal Direction
        float verticalAngle=Vector3.Angle(horizontalDirection,objectToMove.forward);
		
		objectToMove.Rotate(-angle,0,0);//Rotating by throw angle
		
		float _mfangularTrajectory=2*angle;//Calculating the angle b/w current direction to new direction
        float travelDist = Vector3.Distance(targetPoint, objectToMove.position);//Taking the distance


        // Uses cos² of the angle between the direction to the target and the level facing.
        float Sx = Mathf.Cos(verticalAngle*Mathf.Deg2Rad) * Mathf.Cos(verticalAngle*Mathf.Deg2Rad);

        // A target above the launch point subtracts the elevation terms; a target below adds them.
        if (targetPoint.y > objectToMove.position.y)//Target point lies above the object to move
        {
            float inTheSqrRadical = (travelDist * Mathf.Abs(Physics.gravity.y) * Sx) / ((Mathf.Sin((_mfangularTrajectory - verticalAngle) * Mathf.Deg2Rad)) - (Mathf.Sin(verticalAngle* Mathf.Deg2Rad)));
            // The absolute value keeps the square root from going NaN when the denominator is
            // negative.
            return Mathf.Sqrt(Mathf.Abs(inTheSqrRadical));
        }
		
        float inTheSqrRadicalSecond = (travelDist * Mathf.Abs(Physics.gravity.y) * Sx) / ((Mathf.Sin((_mfangularTrajectory + verticalAngle) * Mathf.Deg2Rad)) + (Mathf.Sin(verticalAngle* Mathf.Deg2Rad)));
        return Mathf.Sqrt(Mathf.Abs(inTheSqrRadicalSecond));
	}
}
