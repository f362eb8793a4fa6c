/*
 * Stand-in for the touch screen's native driver (Otd.amd64.dll), exporting every entry point that
 * Gardenor's OtdDllLoader binds. It simulates one touch screen with a central control board (CCB)
 * and eight first image processing boards (FCB0-FCB7). The calls DeviceManager makes keep state:
 * enumeration, open and close, the serial number, chip information, CCB and FCB parameters (kept
 * as the bytes last set) and each board's setting storage (sectors of blocks, erased to 0xFF).
 * Every other call returns success and does nothing.
 */
#include <stdint.h>
#include <string.h>

#define BOARD_COUNT 9
#define SECTOR_COUNT 2
#define BLOCK_COUNT 4
#define BLOCK_SIZE 48
#define SETTING_SIZE (SECTOR_COUNT * BLOCK_COUNT * BLOCK_SIZE)
#define SN_SIZE 16

static const char DEVICE_PATH[] = "/dev/otd0";
static const char DEVICE_SN[] = "OTD0000001";

/* Layouts of Gardenor.Device.CcbParam and FcbParam (Pack = 1): a 16-byte BoardSN, then for the
 * CCB eight one-byte parameter blocks. */
typedef struct { unsigned char bytes[SN_SIZE + 8]; } CcbParam;
typedef struct { unsigned char bytes[SN_SIZE]; } FcbParam;
typedef struct { uint16_t SectorCount, SectorSize, BlockCount, BlockSize; } SectorInfo;
typedef struct { uint16_t SectorIndex, BlockIndex; } DataIndex;
typedef void (*DeviceCallback)(void *destination, const char *path, const uint16_t *sn);

typedef struct
{
    int open;
    CcbParam ccb;
    FcbParam fcb[8];
    unsigned char setting[BOARD_COUNT][SETTING_SIZE];
} Device;

static Device device;
static int initialized;

static void init(void)
{
    if (initialized)
        return;
    initialized = 1;
    strcpy((char *)device.ccb.bytes, "CCB-0001");
    for (int i = 0; i < 8; i++)
    {
        memcpy(device.fcb[i].bytes, "FCB-000", 7);
        device.fcb[i].bytes[7] = (unsigned char)('0' + i);
    }
    for (int b = 0; b < BOARD_COUNT; b++)
        for (int i = 0; i < SETTING_SIZE; i++)
            device.setting[b][i] = (unsigned char)(b * 16 + i);
}

/* FCB0-FCB7 are 0x00-0x07 and the CCB is 0x80; anything else is no board. */
static int board(uint8_t devId)
{
    if (devId < 8)
        return devId;
    return devId == 0x80 ? 8 : -1;
}

static Device *get(void *handle)
{
    return handle == &device && device.open ? &device : NULL;
}

void OtdEnumTouchScreens(DeviceCallback callback, void *destination)
{
    uint16_t sn[sizeof DEVICE_SN];
    for (size_t i = 0; i < sizeof DEVICE_SN; i++)
        sn[i] = (uint16_t)DEVICE_SN[i];
    callback(destination, DEVICE_PATH, sn);
}

uint32_t OtdOpenTouchScreen(const char *path, void **handle)
{
    init();
    if (path == NULL || strcmp(path, DEVICE_PATH) != 0)
        return 1;
    device.open = 1;
    *handle = &device;
    return 0;
}

uint32_t OtdCloseTouchScreen(void *handle)
{
    if (get(handle) == NULL)
        return 1;
    device.open = 0;
    return 0;
}

/* The serial number as UTF-16 with its terminating null; sizes are in bytes. */
uint32_t OtdGetTouchScreenSerialNumber(void *handle, uint16_t *sn, uint32_t snSize, uint32_t *snSizeRequired)
{
    uint32_t required = (uint32_t)(sizeof DEVICE_SN * 2);
    *snSizeRequired = required;
    if (get(handle) == NULL || (sn != NULL && snSize < required))
        return 1;
    if (sn != NULL)
        for (size_t i = 0; i < sizeof DEVICE_SN; i++)
            sn[i] = (uint16_t)DEVICE_SN[i];
    return 0;
}

/* Gardenor.Device.ChipInformation has no fields: one byte when marshalled. */
uint8_t OtdGetChipInformation(void *handle, uint8_t devId, unsigned char *ci)
{
    if (get(handle) == NULL || board(devId) < 0)
        return 1;
    *ci = 0;
    return 0;
}

uint8_t OtdParameterCcbGet(void *handle, CcbParam *param)
{
    if (get(handle) == NULL)
        return 1;
    *param = device.ccb;
    return 0;
}

uint8_t OtdParameterCcbSet(void *handle, CcbParam param)
{
    if (get(handle) == NULL)
        return 1;
    device.ccb = param;
    return 0;
}

uint8_t OtdParameterFcbGet(void *handle, uint8_t devId, FcbParam *param)
{
    if (get(handle) == NULL || devId >= 8)
        return 1;
    *param = device.fcb[devId];
    return 0;
}

uint8_t OtdParameterFcbSet(void *handle, uint8_t devId, FcbParam param)
{
    if (get(handle) == NULL || devId >= 8)
        return 1;
    device.fcb[devId] = param;
    return 0;
}

uint8_t OtdGetSettingInfo(void *handle, uint8_t devId, SectorInfo *info)
{
    if (get(handle) == NULL || board(devId) < 0)
        return 1;
    info->SectorCount = SECTOR_COUNT;
    info->SectorSize = BLOCK_COUNT * BLOCK_SIZE;
    info->BlockCount = BLOCK_COUNT;
    info->BlockSize = BLOCK_SIZE;
    return 0;
}

uint8_t OtdSetSettingErase(void *handle, uint8_t devId, uint16_t sectorIndex)
{
    int b = board(devId);
    if (get(handle) == NULL || b < 0 || sectorIndex >= SECTOR_COUNT)
        return 1;
    memset(device.setting[b] + sectorIndex * BLOCK_COUNT * BLOCK_SIZE, 0xFF, BLOCK_COUNT * BLOCK_SIZE);
    return 0;
}

static unsigned char *block(void *handle, uint8_t devId, DataIndex index, uint8_t length)
{
    int b = board(devId);
    if (get(handle) == NULL || b < 0 || index.SectorIndex >= SECTOR_COUNT || index.BlockIndex >= BLOCK_COUNT || length > BLOCK_SIZE)
        return NULL;
    return device.setting[b] + (index.SectorIndex * BLOCK_COUNT + index.BlockIndex) * BLOCK_SIZE;
}

uint8_t OtdGetSettingBlock(void *handle, uint8_t devId, DataIndex index, unsigned char *buffer, uint8_t length)
{
    unsigned char *p = block(handle, devId, index, length);
    if (p == NULL)
        return 1;
    memcpy(buffer, p, length);
    return 0;
}

uint8_t OtdSetSettingBlock(void *handle, uint8_t devId, DataIndex index, const unsigned char *buffer, uint8_t length)
{
    unsigned char *p = block(handle, devId, index, length);
    if (p == NULL)
        return 1;
    memcpy(p, buffer, length);
    return 0;
}

/* The rest: success, nothing done. Extra arguments are ignored, as the C calling convention allows. */
#define SUCCESS(name) int name(void) { return 0; }
SUCCESS(OtdCreateCallbackManager)
SUCCESS(OtdDeleteCallbackManager)
SUCCESS(OtdRegisterDiagnosisCallback)
SUCCESS(OtdUnregisterDiagnosisCallback)
SUCCESS(OtdRegisterRawtouchCallback)
SUCCESS(OtdUnregisterRawtouchCallback)
SUCCESS(OtdRegisterTouchCallback)
SUCCESS(OtdUnregisterTouchCallback)
SUCCESS(OtdRegisterVirtualKeyCallback)
SUCCESS(OtdUnregisterVirtualKeyCallback)
SUCCESS(OtdUnregisterAllCallback)
SUCCESS(OtdGetTest)
SUCCESS(OtdSetTest)
SUCCESS(OtdSetCacheLoadFromCcbSetting)
SUCCESS(OtdSetCacheSaveToCcbSetting)
SUCCESS(OtdGetSettingLightSourcePwm)
SUCCESS(OtdSetSettingLightSourcePwm)
SUCCESS(OtdGetLightSourcePwm)
SUCCESS(OtdSetLightSourcePwm)
SUCCESS(OtdGetDeviceID)
SUCCESS(OtdSetDeviceID)
SUCCESS(OtdGetDeviceVersion)
SUCCESS(OtdGetDeviceMode)
SUCCESS(OtdSetDeviceMode)
SUCCESS(OtdGetDeviceStatus)
SUCCESS(OtdSetDeviceStatus)
SUCCESS(OtdGetDeviceLight)
SUCCESS(OtdSetDeviceLight)
SUCCESS(OtdSetProtectFlash)
SUCCESS(OtdSetBeep)
SUCCESS(OtdGetAllSlaveID)
SUCCESS(OtdSetResetDevice)
SUCCESS(OtdGetStorageInfo)
SUCCESS(OtdSetStorageErase)
SUCCESS(OtdGetStorageBlock)
SUCCESS(OtdSetStorageBlock)
SUCCESS(OtdSetSwapLoadFromStorage)
SUCCESS(OtdSetSwapSaveToStorage)
SUCCESS(OtdSetSwapErase)
SUCCESS(OtdGetSwapBlock)
SUCCESS(OtdSetSwapBlock)
SUCCESS(OtdGetImageInfo)
SUCCESS(OtdSetCaptureImage)
SUCCESS(OtdSetProcessImage)
SUCCESS(OtdGetImageBlock)
SUCCESS(OtdGetImageProcessorCommandInfo)
SUCCESS(OtdSetExecuteImageProcessorCommand)
SUCCESS(OtdGetExecuteImageProcessorCommandByCache)
SUCCESS(OtdSetExecuteImageProcessorCommandByCache)
SUCCESS(OtdSetCacheLoadFromImageProcessorSetting)
SUCCESS(OtdSetCacheSaveToImageProcessorSetting)
SUCCESS(OtdSetCacheLoadFromImageProcessorContext)
SUCCESS(OtdSetCacheSaveToImageProcessorContext)
SUCCESS(OtdGetImageProcessorCommandResult)
SUCCESS(OtdSetImageProcessorCommandParam)
SUCCESS(OtdGetExecuteImageProcessorCommandDirect)
SUCCESS(OtdSetExecuteImageProcessorCommandDirect)
SUCCESS(OtdGetImageProcessorSettingInformation)
SUCCESS(OtdGetImageProcessorContextInformation)
SUCCESS(OtdGetCacheOfImageProcessorSetting)
SUCCESS(OtdSetCacheOfImageProcessorSetting)
SUCCESS(OtdGetCacheOfImageProcessorContext)
SUCCESS(OtdSetCacheOfImageProcessorContext)
SUCCESS(OtdGetDriverVersion)
SUCCESS(OtdGetDriverWorkingMode)
SUCCESS(OtdSetDriverWorkingMode)
SUCCESS(OtdGetDriverInputtingMode)
SUCCESS(OtdSetDriverInputtingMode)
SUCCESS(OtdSetDriverUpdate)
SUCCESS(OtdSetSetCrc)
SUCCESS(OtdSetEraseCrc)
SUCCESS(OtdSetCheckCrc)
SUCCESS(OtdSetUpgradeBegin)
SUCCESS(OtdSetUpgradeEnd)
SUCCESS(OtdGetDebugContextInformation)
SUCCESS(OtdGetDebugContextBlock)
SUCCESS(OtdParameterCcbErase)
SUCCESS(OtdParameterFcbErase)
SUCCESS(OtdParameterDriverUpdate)
SUCCESS(OtdRegisterMonitorNotification)
SUCCESS(OtdUnregisterMonitorNotification)
SUCCESS(OtdRegisterDeviceNotification)
SUCCESS(OtdUnregisterDeviceNotification)
SUCCESS(ODT_Expired_GetAlgorithmCommandInfo)
SUCCESS(ODT_Expired_GetAlgorithmBufferFromCache)
SUCCESS(ODT_Expired_SetAlgorithmBufferToCache)
SUCCESS(ODT_Expired_GetExeAlgorithmBufferByCache)
SUCCESS(ODT_SetImageDeviceId)
