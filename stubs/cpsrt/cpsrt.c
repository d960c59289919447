/* Stands in for cpsrt, the native licence runtime that com.teldevel.cps.Runtime.RuntimeSession loads.
   It always refuses: Init leaves the session handle 0 and gives no send function, so no session is ever opened. */
#include <stdint.h>

struct NativeRequest
{
	uint32_t structVersion;
	uint32_t requestType;
	void *dataPointer;
	uint64_t dataSize;
	uint64_t handle;
	int32_t sessionId;
	void *transferFunction;
	void *reservedPointer;
	void *contextPointer;
	const char *name;
	void *extraPointer;
	uint32_t flags;
};

void Init(struct NativeRequest *request)
{
	request->handle = 0;
	request->transferFunction = 0;
}
