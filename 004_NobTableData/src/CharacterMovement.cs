/*
 * Moves and turns a character each frame toward either its target character or the head of its
 * queue of target positions, and also runs forced straight-line moves such as knockback and
 * pulling. UpdateCoroutine is the per-frame entry point. A dash in progress always goes to
 * UpdateDash. Otherwise, in RUN or FLY state, UpdateRotate steers and then UpdateMove steps along
 * the transform's facing, and in other states the character only turns in place. The collision
 * callbacks record a touching character in m_colChar; UpdateRotate uses it to sidestep and
 * IsArrived uses it to accept a waypoint that the blocker stands on. Init must run before any
 * update, because it binds the CharacterBase and sets both dash positions to NO_POS, the marker
 * for "no dash".
 */
using System;
using UnityEngine;

public class CharacterMovement : MonoBehaviour {
    const float FLY_SPEED = 10.0f;
    const float ROT_SPEED = 5.0f;
	/// <summary>
	/// Inside this many units of the goal, UpdateMove scales speed down in proportion to the
	/// remaining distance.
	/// </summary>
	const float REDUCE_DISTANCE = 0.5f;
	/// <summary>
	/// Arrival tolerance for the last queued position; intermediate waypoints use the looser
	/// ARRIVE_DISTANCE_WAY so the character does not slow down at every corner.
	/// </summary>
	const float ARRIVE_DISTANCE_GOAL = 0.1f;  
	const float ARRIVE_DISTANCE_WAY = 0.3f; 
	/// <summary>
	/// A blocker must be within this many degrees either side of the current facing to cause a
	/// sidestep; anything further round is treated as behind.
	/// </summary>
	const float COL_CHECK_ANGLE = 90f; 
    const float COL_ROTATE_SPEED = 5.0f;
    Transform m_transform;
    CharacterBase m_charBase;
    /// <summary>
    /// The character currently touching this one. The collision callbacks set it; EndMove, a sharp
    /// turn and drifting apart clear it.
    /// </summary>
    CharacterBase m_colChar;

    /// <summary>
    /// Cached by UpdateCoroutine and IsArrived and read by UpdateRotate and UpdateMove, so within a
    /// frame all of them work from the same value.
    /// </summary>
    float m_leftDistance;
    /// <summary>
    /// 0 means no sidestep side has been chosen yet. Once a side is chosen as +1 or -1, it stays
    /// fixed for the whole contact so the character does not flip sides between frames.
    /// </summary>
    int m_colRotDir = 0;

    // 대쉬공격,후방이동
    Vector3 m_dashStartPos;
    /// <summary>
    /// Holds NO_POS whenever no dash is running; IsDashing tests only this field.
    /// </summary>
    Vector3 m_dashTargetPos;
    float m_dashSpeed;
    
	public void Init(CharacterBase cb) {
        m_charBase = cb;
		m_transform = m_charBase.Transform;
        m_colChar = null;
        m_colRotDir = 0;

        m_dashStartPos = NobDefine.Constant.NO_POS;
        m_dashTargetPos = NobDefine.Constant.NO_POS;
    }   
    
    /// <summary>
    /// The order of checks matters. A dash runs before the character's own TimeScale is checked, so
    /// a knocked-back character still slides while its own time is frozen. A global Time.timeScale
    /// of zero stops everything, dashes included.
    /// </summary>
    public void UpdateCoroutine(float deltaTime) {
        if (null == m_charBase || m_charBase.IsDead()) {
            return;
        }

        if(Time.timeScale <= 0.0f) {
            return;
        }

        // 대쉬공격, 후방이동
        if (IsDashing()) {
            UpdateDash(deltaTime);
            return;
        }

        if (m_charBase.TimeScale <= 0.0f) {
            return;
        }

        // 강제로 멈춰있는 상태
        if (m_charBase.State.Equals(CHAR_STATE.KNOCKDOWN) ||
            m_charBase.State.Equals(CHAR_STATE.STUN)) {
            return;
        }

        // 공격대상이나 목적지가 없는 상태
        if (null == m_charBase.TargetChar && 
            (null == m_charBase.TargetPos || m_charBase.TargetPos.Count.Equals(0))) {

            if (!m_charBase.State.Equals(CHAR_STATE.IDLE) &&
                !m_charBase.State.Equals(CHAR_STATE.HITTED) &&
                !m_charBase.State.Equals(CHAR_STATE.WIN) &&
                !m_charBase.State.Equals(CHAR_STATE.BOSSAPPEAR) &&
                !m_charBase.State.Equals(CHAR_STATE.SKILL1) &&
                !m_charBase.State.Equals(CHAR_STATE.SKILL2) &&
                !m_charBase.State.Equals(CHAR_STATE.SKILL3) &&
                !m_charBase.State.Equals(CHAR_STATE.SKILL4) &&
                !m_charBase.State.Equals(CHAR_STATE.EXSKILL)) {

                m_charBase.SetState(CHAR_STATE.IDLE);
            }

            return;
        }

        // 이동 후 타겟에 다가가거나 제자리에서 회전
        m_leftDistance = GetLeftDistance();
        
        // 이동 후 타겟을 바라봄
        if (m_charBase.State.Equals(CHAR_STATE.RUN) ||
            m_charBase.State.Equals(CHAR_STATE.FLY)) {
            UpdateRotate(true, deltaTime);
            UpdateMove(deltaTime);
        }
        // 제자리에서 타겟을 바라봄
        else if (null != m_charBase.TargetChar) {
            if (m_charBase.State.Equals(CHAR_STATE.SKILL1) ||
                m_charBase.State.Equals(CHAR_STATE.EXSKILL) ||
                m_charBase.State.Equals(CHAR_STATE.SKILL2) ||
                m_charBase.State.Equals(CHAR_STATE.SKILL3) ||
                m_charBase.State.Equals(CHAR_STATE.SKILL4) ||
                m_charBase.State.Equals(CHAR_STATE.SKILLWAIT)) {
                
            }
            else {
                UpdateRotate(false, deltaTime);
            }
        }
    }

	/// <summary>
	/// Drops the sidestep state so the next move starts without a remembered blocker or side.
	/// </summary>
	public void EndMove () {        
        m_colRotDir = 0;
        m_colChar = null;
    }


    /// <summary>
    /// Aims at the head of TargetPos when there is no target character, or when the target is this
    /// character itself. Otherwise it aims at the target character's position. isMoving enables the
    /// sharp-turn snap and the sidestep around m_colChar.
    /// </summary>
    void UpdateRotate(bool isMoving, float deltaTime) {
        Vector3 targetPos;
        if (null == m_charBase.TargetChar ||
            m_charBase.TargetChar.Equals(m_charBase)) {
            if (m_charBase.TargetPos.Count <= 0) {
                return;
            }
            targetPos = (Vector3)m_charBase.TargetPos.Peek();
        }
        else {
            targetPos = m_charBase.TargetChar.Position;
        }

        bool isAdjustRot = false;

        bool isUpdateRot = false;

        // Despite its name this is a unit direction vector from the character to the target point.
        Vector3 targetQuat = (targetPos - m_transform.position).normalized;
        if (isMoving) {
            Vector3 curRot = m_transform.eulerAngles;
            Vector3 newRot = Quaternion.LookRotation(targetQuat).eulerAngles;
            float angle = Mathf.Abs(GetAngleY(curRot, newRot));

            // Snaps instead of easing when the turn is sharp relative to the distance left. For
            // example, 90 degrees with 0.5 units left gives a ratio of 180 and snaps (also
            // dropping the blocker), while 90 degrees with 2 units left gives a ratio of 45 and
            // keeps easing.
            if (angle > 70f && !m_leftDistance.Equals(0f)) {
                if (angle / m_leftDistance > 100f) {
                    m_colChar = null;
                    isUpdateRot = true;
                }
                else {
                    isUpdateRot = false;
                }
            }

            // 밀려나는 방향으로 회전
            if (null != m_colChar &&
                !m_colChar.State.Equals(CHAR_STATE.RUN) &&
                !m_charBase.State.Equals(CHAR_STATE.FLY)) {
                
                float dist = Vector3.Distance(m_colChar.Position, m_charBase.Position);
                // Forgets the blocker once the gap exceeds both radii plus one unit. For example,
                // with radii 0.5 and 0.5, the blocker is dropped when it is more than 2 units
                // away.
                if (dist > m_charBase.Radius + m_colChar.Radius + 1.0f) {
                    m_colChar = null;
                    isAdjustRot = false;
                }
                else {
                    Vector3 posQuat = (m_colChar.Position - m_charBase.Position).normalized;
                    Vector3 posRot = Quaternion.LookRotation(posQuat).eulerAngles;

                    float tarAngle = GetAngleY(curRot, posRot);
                    if (Mathf.Abs(tarAngle) > COL_CHECK_ANGLE) {
                        isAdjustRot = false;
                    }
                    else {
                        if (m_colRotDir.Equals(0)) {
                            m_colRotDir = (tarAngle > 0.0f) ? 1 : -1;
                        }

                        // Crossing the direction to the blocker with world up gives a horizontal
                        // perpendicular, and the side sign picks left or right. A blocker straight
                        // ahead on +z gives (-1,0,0) for side +1.
                        Vector3 tarRotVec3 = 
                            Vector3.Cross(posQuat, new Vector3(0.0f, 1.0f, 0.0f)) * m_colRotDir;
                        Quaternion newQuat = Quaternion.LookRotation(tarRotVec3);

                        m_transform.rotation = Quaternion.Slerp(m_transform.rotation, 
                            newQuat, deltaTime * COL_ROTATE_SPEED * m_charBase.TimeScale);
                        isAdjustRot = true;
                    }
                }
            }
        }

        // 타겟 바라보기
        if (!isAdjustRot) {
            // The side choice is reset on every frame without a sidestep, so the next contact
            // chooses its side afresh.
            m_colRotDir = 0;
            if (m_charBase.TargetPos.Count > 0 || m_charBase.TargetChar != null) {
                // The y component is zeroed so the character only yaws and never tilts toward a
                // higher or lower target.
                Quaternion lookRotation = 
                    Quaternion.LookRotation(new Vector3(targetQuat.x, 0f, targetQuat.z));

                if (isUpdateRot) {
                    m_transform.rotation = lookRotation;
                }
                else {
                    // The easing factor is deltaTime * 5 * TimeScale. At 0.02 s per frame and
                    // scale 1, each frame covers about 10% of the remaining angle.
                    m_transform.rotation = Quaternion.Slerp(m_transform.rotation,
                        lookRotation, deltaTime * ROT_SPEED * m_charBase.TimeScale);    
                }               
            }
        }        
	}

    
	
	// 이동
	void UpdateMove(float deltaTime) {
        // A held or restricted character is switched to IDLE and takes no step this frame.
        if (m_charBase.IsHold ||
            m_charBase.Buff.IsBuffed(NobDefine.CHAR_CONDITION_TYPE.Restrict)) {
            m_charBase.SetState(CHAR_STATE.IDLE);
            return;
        }

        // 보스등장연출
        float moveSpeed = m_charBase.Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.MoveSpeed);
        // The dungeon's staging states override the stat speed: 6 at map start and FLY_SPEED
        // during the boss appearance. FLY state always uses FLY_SPEED.
        if (DungeonManager.Instance.State.Equals(DUNGEON_STATE.MAPSTART)) {
            moveSpeed = 6f;
        }
        else if (DungeonManager.Instance.State.Equals(DUNGEON_STATE.BOSSAPPEAR)) {
            moveSpeed = FLY_SPEED;
        }

        float speed = (m_charBase.State.Equals(CHAR_STATE.FLY)) ? FLY_SPEED : moveSpeed;

		// 목표와 거리가 가까우면 속도 감소
		float reduceSpeed = speed;
        if (m_leftDistance < REDUCE_DISTANCE) {
            // For example, at speed 6 with 0.25 units left, the speed becomes 6 * 0.5 = 3. With
            // 0.1 units left it would be 1.2, so the floor of 3 applies.
            reduceSpeed = Mathf.Max(speed * (m_leftDistance / REDUCE_DISTANCE), 3f);
        }
		else {
			reduceSpeed = speed;
		}

        // 이동 중 충돌시 움직이지 않도록 m_leftDistance 체크
        float aniSpeed = reduceSpeed / m_charBase.Stat.MoveSpeed;
        // Playback rate is the effective speed over the unbuffed stat speed, so a buffed 7.5 over
        // a base of 5 plays at 1.5x.
        m_charBase.Animator.speed = aniSpeed;

		float accelDistance = reduceSpeed * deltaTime * m_charBase.TimeScale;
        // Caps the step at the distance left so a single frame cannot pass the goal. Against a
        // target character the distance is an edge gap, which turns negative once the two overlap,
        // and the step then becomes negative as well.
        accelDistance = (m_leftDistance < accelDistance) ? m_leftDistance : accelDistance;
        
		m_transform.position += m_transform.forward * accelDistance;
		// Movement is kept on the y = 0 ground plane.
		m_transform.position = new Vector3(m_transform.position.x, 0f, m_transform.position.z);
	}


    #region Dash Move
    // 넉백, 후방이동 등 강제로 움직일때
    public bool IsDashing() {
        return !m_dashTargetPos.Equals(NobDefine.Constant.NO_POS);
    }

    public float GetDashSpeed() {
        return m_dashSpeed;
    }

    public float GetDashLeftDistance() {
        return Vector3.Distance(m_dashTargetPos, m_charBase.Position);
    }

    public Vector3 GetDashStartPos() {
        return m_dashStartPos;
    }

    public Vector3 GetDashEndPos() {
        return m_dashTargetPos;
    }

    /// <summary>
    /// Pushes the character 3 units away from the impact point at FLY_SPEED. When the impact is
    /// within 0.01 of the character's centre, the direction would be near zero, so it is taken from
    /// the sender's position instead.
    /// </summary>
    public void StartKnockBack(GameObject sendObject, Vector3 impactPos) {     
        float speed = FLY_SPEED;
        const float DISTANCE = 3f;

        // 정중앙 피격 시
        float impactDist = Vector3.Distance(impactPos, m_charBase.Position);
        Vector3 dir = (impactDist < 0.01f) ? (m_charBase.Position - sendObject.transform.position).normalized
            : (m_charBase.Position - impactPos).normalized;

        StartDashMove(dir, speed, DISTANCE);
    }

    /// <summary>
    /// Pulls the character toward the impact point and stops 1 unit short. Speed is five times the
    /// distance, so every pull takes about 0.2 s: an impact 4 units away gives a distance of 3 and
    /// a speed of 15. The character is turned to face away from the pull point, and nothing happens
    /// within 1 unit.
    /// </summary>
    public void StartPulling(GameObject sendObject, Vector3 impactPos) {  
        float distance = Vector3.Distance(impactPos, m_charBase.Position);
        
        if(distance > 1f) {            
            distance -= 1f;
            float speed = distance * 5f;
            
            Vector3 dir = (impactPos - m_charBase.Position).normalized;                     
            
            m_charBase.Transform.forward = -dir;
            StartDashMove(dir, speed, distance);
        }
    }

    /// <summary>
    /// Records where the dash starts and flattens the end point onto y = 0. Setting m_dashTargetPos
    /// is what makes IsDashing report true from the next update on.
    /// </summary>
    public void StartDashMove(Vector3 dir, float speed, float distance) {        
        m_dashStartPos = m_charBase.Position;
        m_dashTargetPos = m_charBase.Position + dir * distance;                     
        m_dashTargetPos = new Vector3(m_dashTargetPos.x, 0f, m_dashTargetPos.z);    
        
        m_dashSpeed = speed;

        m_charBase.Effect.PlayDashEffect(dir);
    }


    /// <summary>
    /// Clears both dash positions so IsDashing turns false, and re-enables the character's
    /// collider.
    /// </summary>
    public void EndDashMove() {
        m_dashStartPos = NobDefine.Constant.NO_POS;
        m_dashTargetPos = NobDefine.Constant.NO_POS;

        // 넉백, 돌진 이펙트 제거
        m_charBase.Effect.EndDashEffect();

        m_charBase.Collider.enabled = true;
    }

    /// <summary>
    /// Progress is measured from the start rather than toward the target, and the dash ends once it
    /// is within 0.01 of the full length. Each step is m_dashSpeed * deltaTime and ignores the
    /// character's TimeScale.
    /// </summary>
    void UpdateDash(float deltaTime) {
		float totalDistance = Vector3.Distance(m_dashStartPos, m_dashTargetPos);
		float curDistance = Vector3.Distance(m_dashStartPos, m_charBase.Position);
		
		if (curDistance + 0.01f >= totalDistance) {            
			EndDashMove();
			return;
		}
		
		Vector3 newPos = m_charBase.Position + (m_dashTargetPos - m_charBase.Position).normalized
			* m_dashSpeed * deltaTime;
		
		// 현재 이동중인 맵안에 있는지 체크
        if (DungeonManager.Instance.MapManager.IsInCurMap(newPos) ||
			DungeonManager.Instance.MapManager.IsInCurMap(m_dashTargetPos)) {
			m_charBase.Position = newPos;
            m_charBase.Skill.CheckPush();
            return;
		}
		
		// 넉백, 후방이동을 강제로 종료
		EndDashMove();        
    }
    #endregion
	
	// 목표점 혹은 타겟과의 거리를 가져옴
	public float GetLeftDistance() {
        if (null == m_charBase.TargetChar) {
            if (m_charBase.TargetPos.Count <= 0) {
                return 0f;
            }
            return Vector3.Distance((Vector3)m_charBase.TargetPos.Peek(), m_charBase.Position);
        }

        return Vector3.Distance(m_charBase.TargetChar.Position, m_charBase.Position)
            - (m_charBase.TargetChar.Radius + m_charBase.Radius);
    }

    
	/// <summary>
	/// gapDistance widens every tolerance. With queued positions and no target character, each call
	/// pops at most one intermediate waypoint and returns false until only the last remains; the
	/// last is never dequeued here. With an empty queue the distance is 0, so any gap of -0.1 or
	/// more returns true.
	/// </summary>
	public bool IsArrived(float gapDistance = 0f) {
		m_leftDistance = GetLeftDistance();

        if(null == m_charBase.TargetChar) {
            // 목적지 중간 구간 도착 시
            if (m_charBase.TargetPos.Count > 1) {
                if (m_leftDistance <= ARRIVE_DISTANCE_WAY + gapDistance) {
                    m_charBase.TargetPos.Dequeue();
                }
                else if (null != m_colChar) {
                    // A waypoint covered by the blocker counts as reached. For example, with radii
                    // 0.5 and 0.5 and a gap of 0, a waypoint within 1 unit of the blocker's centre
                    // is accepted.
                    float dist = m_colChar.Radius + m_charBase.Radius - gapDistance;
                    float colDist = Vector3.Distance(m_charBase.TargetPos.Peek(), m_colChar.Position);
                    if (colDist <= dist) {
                        m_charBase.TargetPos.Dequeue();
                    }
                }
                return false;
            }
           
            // 목적지 도착 시
            if (m_leftDistance <= ARRIVE_DISTANCE_GOAL + gapDistance) {
                return true;
            }
            else if(null != m_colChar) {
                float dist = m_colChar.Radius + m_charBase.Radius - gapDistance;
                float colDist = Vector3.Distance(m_charBase.TargetPos.Peek(), m_colChar.Position);
                if(colDist <= dist) {
                    return true;
                }
            }

            return false;
        }
       
        // 스킬 범위에 완전히 들어와야 스킬공격 시작
        float range = (float)m_charBase.Stat.AttackRange;
        // With a target character, arrival means the edge gap is within attack range plus
        // gapDistance.
        return (m_leftDistance <= range + gapDistance);
    }
    

    /// <summary>
    /// Only characters that are not running are recorded, so two runners brushing past each other
    /// do not start a sidestep.
    /// </summary>
    void OnCollisionEnter(Collision col) {       
        CharacterBase chr = col.gameObject.GetComponent<CharacterBase>();
        if(null != chr && !chr.State.Equals(CHAR_STATE.RUN)) {
            m_colChar = chr;
        }
    }

    /// <summary>
    /// Keeps the first recorded blocker instead of switching to each new contact. Contacts are
    /// dropped while this character is not moving and when the other object is not a character.
    /// </summary>
    void OnCollisionStay(Collision col) {        
        // 캐릭터가 이동 중으로 상태가 맞지 않으면 충돌 정보 제거
        if (!m_charBase.State.Equals(CHAR_STATE.RUN) && !m_charBase.State.Equals(CHAR_STATE.FLY)) {            
            m_colChar = null;
            return;
        }

        CharacterBase chr = col.transform.GetComponent<CharacterBase>();
        if (null == chr) {
            m_colChar = null;
            return;
        }

        if (null == m_colChar) {
            m_colChar = chr;
        }
    }
 
    /// 두 벡터 간 각도 차리를 -180 ~ 180 도로 리턴
    public float GetAngleY(Vector3 originRot, Vector3 newRot) {
        // For example, an origin of 350 and a new value of 10 give -340, which wraps to 20.
        float result = newRot.y - originRot.y;
        if (result > 180f) {
            result -= 360f;
        }

        if (result < -180f) {
            result += 360f;
        }

        return result;
    }
}
