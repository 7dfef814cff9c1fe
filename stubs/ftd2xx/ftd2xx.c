/*
 * Stand-in for the FTDI D2XX driver (FTD2XX.DLL) and the Dorvenix instrument behind it.
 *
 * The real driver and a real device cannot be had here. This library exports the FT_* functions that
 * 005_DorvenixFtdiLib/src/Device.cs imports and plays one device, read from the file that the environment
 * variable FTD2XX_DEVICE names (see sample.device for the format). It answers the commands of
 * 004_DorvenixFirmwareLib as that device type and firmware would, from the state in the file, and keeps what
 * is written while the process runs. Unset, missing or unreadable: no device is connected. A changed file,
 * or the variable pointing at another file, is the old device unplugged and a new one plugged in.
 * Mono loads it as libFTD2XX.DLL.so from LD_LIBRARY_PATH.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define FT_OK 0
#define FT_INVALID_HANDLE 1
#define FT_DEVICE_NOT_FOUND 2
#define FT_DEVICE_NOT_OPENED 3

#define LIST_NUMBER_ONLY 0x80000000u
#define LIST_BY_INDEX 0x40000000u
#define LIST_BY_DESCRIPTION 2u

#define EEPROM_SIZE 1024
#define RESULT_OK 1

enum device_type { SC1, SPEEDPUCK, PROSTART, S10 };

typedef struct {
    int year, month, day, hour, minute, second, hundredths; /* UTC */
    float latitude, longitude, speed, heading;
} trackpoint;

typedef struct {
    int first, count; /* a slice of the device's trackpoints */
} track_log;

static struct {
    int loaded;
    char path[4096];
    struct stat file;
    enum device_type type;
    char serial[17], description[65];
    int major, minor, option, bootloader;
    uint8_t settings[17];
    int settings_length;
    uint8_t *user_information;
    int user_information_length;
    char owner[5][33]; /* first, last, club, boat and sail, as the 2.0 firmware keeps them */
    int owner_class, owner_hull;
    float owner_length;
    uint8_t eeprom[EEPROM_SIZE];
    trackpoint *points;
    int point_count, point_capacity;
    track_log logs[255];
    int log_count;
} device;

enum parser_state { IDLE, WAIT_PARAMETERS, PARAMETERS, FIRMWARE };

static struct {
    int open;
    uint8_t *queue; /* device to host */
    size_t head, tail, capacity;
    enum parser_state state;
    char command;
    uint8_t parameters[EEPROM_SIZE * 64];
    int have, need;
    char line[1024];
    int line_length, firmware_lines_good, firmware_end_seen;
} connection;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* ---- device to host queue and encodings ---- */

static void put(uint8_t b)
{
    if (connection.tail == connection.capacity) {
        connection.capacity = connection.capacity ? connection.capacity * 2 : 4096;
        connection.queue = realloc(connection.queue, connection.capacity);
    }
    connection.queue[connection.tail++] = b;
}

static void put_bytes(const uint8_t *bytes, int length)
{
    for (int i = 0; i < length; i++)
        put(bytes[i]);
}

static void put_int16(int value)
{
    put(value & 0xFF);
    put((value >> 8) & 0xFF);
}

static void put_int32(int32_t value)
{
    for (int i = 0; i < 4; i++)
        put(((uint32_t)value >> (8 * i)) & 0xFF);
}

/* Microchip float: exponent byte, sign with the top mantissa bits, then the rest of the mantissa. */
static void put_float(float value)
{
    uint32_t u;
    memcpy(&u, &value, 4);
    put((u >> 23) & 0xFF);
    put(((u >> 31) << 7) | ((u >> 16) & 0x7F));
    put((u >> 8) & 0xFF);
    put(u & 0xFF);
}

static float get_float(const uint8_t *b)
{
    uint32_t u = ((uint32_t)(b[1] & 0x80) << 24) | ((uint32_t)b[0] << 23) | ((uint32_t)(b[1] & 0x7F) << 16) |
                 ((uint32_t)b[2] << 8) | b[3];
    float value;
    memcpy(&value, &u, 4);
    return value;
}

static int32_t get_int32(const uint8_t *b)
{
    return (int32_t)((uint32_t)b[0] | ((uint32_t)b[1] << 8) | ((uint32_t)b[2] << 16) | ((uint32_t)b[3] << 24));
}

static void put_time(const trackpoint *p)
{
    put(p->year - 2000); put(p->month); put(p->day);
    put(p->hour); put(p->minute); put(p->second); put(p->hundredths);
}

/* Older firmware: date, then the time of day as fractional hours. */
static void put_legacy_time(const trackpoint *p)
{
    put(p->year - 2000); put(p->month); put(p->day);
    put_float((float)((p->hour * 3600 + p->minute * 60 + p->second + p->hundredths / 100.0) / 3600.0));
}

static void put_string(const char *text, int length) /* UTF-32LE, padded with spaces */
{
    int n = (int)strlen(text);
    for (int i = 0; i < length; i++) {
        put(i < n ? (uint8_t)text[i] : ' ');
        put(0); put(0); put(0);
    }
}

static uint64_t time_key(int year, int month, int day, int hour, int minute, int second, int hundredths)
{
    return ((((((uint64_t)year * 13 + month) * 32 + day) * 24 + hour) * 60 + minute) * 60 + second) * 100 + hundredths;
}

static uint64_t point_key(const trackpoint *p)
{
    return time_key(p->year, p->month, p->day, p->hour, p->minute, p->second, p->hundredths);
}

static uint64_t wire_key(const uint8_t *b)
{
    return time_key(b[0] + 2000, b[1], b[2], b[3], b[4], b[5], b[6]);
}

/* ---- what the device type and firmware speak ---- */

static int version_at_least(int major, int minor)
{
    return device.major > major || (device.major == major && device.minor >= minor);
}

static int is_legacy_sc1(void) { return device.type == SC1 && !version_at_least(2, 1); }
static int is_sc1_2_2(void) { return device.type == SC1 && version_at_least(2, 1) && !version_at_least(2, 3); }

static int settings_length_for_device(void)
{
    if (device.type == SPEEDPUCK)
        return 8;
    if (device.type == SC1 && device.major == 2 && device.minor == 5)
        return device.option == 1 ? 7 : 17;
    return 0;
}

static int understands(char c)
{
    if (device.type == S10 || is_legacy_sc1())
        return 0;
    if (strchr("PVOTEAL", c))
        return 1;
    if (strchr("IU", c))
        return device.type != PROSTART;
    if (strchr("SD", c))
        return settings_length_for_device() > 0;
    if (strchr("NRB", c))
        return device.type != SC1 || version_at_least(2, 3);
    return 0;
}

static int parameter_length(char c)
{
    switch (c) {
    case 'T': return is_sc1_2_2() ? 1 : 14;
    case 'N': return 14;
    case 'D': return 1 + settings_length_for_device();
    case 'R': return 32;
    case 'U': return 5; /* grows once the length is known */
    default: return 0;
    }
}

static void erase_logs(void)
{
    device.point_count = 0;
    device.log_count = 0;
}

/* Flash slot i of the 2.0 firmware, 24-byte records, ten to a 256-byte page. */
static int32_t slot_address(int slot)
{
    return (slot / 10) * 256 + (slot % 10) * 24;
}

static void put_legacy_point(const trackpoint *p)
{
    put(0x01);
    put_legacy_time(p);
    put_float(p->latitude); put_float(p->longitude); put_float(p->speed); put_float(p->heading);
}

static void put_legacy_user_information(void)
{
    put('u');
    put(1);
    put(device.major == 1 ? 2 : 6);
    put(45);
    put_string(device.owner[0], 16);
    put_string(device.owner[1], 16);
    put_string(device.owner[2], 32);
    put_string(device.owner[3], 32);
    put_string(device.owner[4], 16);
    put_int32(device.owner_class);
    put_float(device.owner_length);
    put_int32(device.owner_hull);
}

/* The reply of a generation 2 command once its parameters are in. */
static void answer(void)
{
    const uint8_t *p = connection.parameters;
    put('X');
    switch (connection.command) {
    case 'P':
        put('p'); put(1);
        break;
    case 'V':
        put('v'); put(device.major); put(device.minor); put_int16(device.option);
        break;
    case 'O':
        for (int i = 0; i < device.log_count; i++) {
            const track_log *log = &device.logs[i];
            put('l'); put(i); put_int32(log->count);
            if (is_sc1_2_2()) {
                put_legacy_time(&device.points[log->first]);
                put_legacy_time(&device.points[log->first + log->count - 1]);
            } else {
                put_time(&device.points[log->first]);
                put_time(&device.points[log->first + log->count - 1]);
            }
        }
        break;
    case 'N': {
        int count = 0;
        for (int i = 0; i < device.point_count; i++)
            if (point_key(&device.points[i]) >= wire_key(p) && point_key(&device.points[i]) <= wire_key(p + 7))
                count++;
        put('c'); put_int32(count);
        break;
    }
    case 'T':
        if (is_sc1_2_2()) {
            if (p[0] < device.log_count)
                for (int i = 0; i < device.logs[p[0]].count; i++) {
                    const trackpoint *point = &device.points[device.logs[p[0]].first + i];
                    put('t'); put_legacy_time(point);
                    put_float(point->latitude); put_float(point->longitude); put_float(point->speed); put_float(point->heading);
                }
        } else {
            for (int i = 0; i < device.point_count; i++) {
                const trackpoint *point = &device.points[i];
                if (point_key(point) < wire_key(p) || point_key(point) > wire_key(p + 7))
                    continue;
                put_time(point);
                put_float(point->latitude); put_float(point->longitude); put_float(point->speed); put_float(point->heading);
                for (int k = 0; k < 9; k++)
                    put(0);
            }
        }
        break;
    case 'E':
        erase_logs();
        put('r'); put(RESULT_OK);
        break;
    case 'S':
        put('d'); put_bytes(device.settings, device.settings_length);
        break;
    case 'D':
        if (p[0] == 'd') {
            memcpy(device.settings, p + 1, device.settings_length);
            put('r'); put(RESULT_OK);
        }
        break;
    case 'I':
        put('u'); put_int32(device.user_information_length);
        put_bytes(device.user_information, device.user_information_length);
        put(0);
        break;
    case 'U':
        if (p[0] == 'u' && p[connection.have - 1] == 0) {
            device.user_information_length = connection.have - 6;
            device.user_information = realloc(device.user_information, device.user_information_length + 1);
            memcpy(device.user_information, p + 5, device.user_information_length);
            put('r'); put(RESULT_OK);
        }
        break;
    case 'A':
        put('e'); put_bytes(device.eeprom, EEPROM_SIZE);
        break;
    case 'B':
        memset(device.eeprom, 0xFF, EEPROM_SIZE);
        break;
    case 'R': {
        trackpoint point = { p[0] + 2000, p[1], p[2], p[3], p[4], p[5], p[6],
                             get_float(p + 7), get_float(p + 11), get_float(p + 15), get_float(p + 19) };
        if (device.point_count == device.point_capacity) {
            device.point_capacity = device.point_capacity ? device.point_capacity * 2 : 64;
            device.points = realloc(device.points, device.point_capacity * sizeof(trackpoint));
        }
        if (device.log_count == 0)
            device.logs[device.log_count++].first = device.point_count;
        device.points[device.point_count++] = point;
        device.logs[device.log_count - 1].count++;
        put('r'); put(RESULT_OK);
        break;
    }
    }
}

/* The 2.0 firmware's reply to 'G': the trackpoints of the log that starts at the address sent. */
static void answer_legacy_trackpoints(void)
{
    int32_t start = get_int32(connection.parameters);
    for (int i = 0; i < device.log_count; i++) {
        const track_log *log = &device.logs[i];
        if (slot_address(log->first) != start)
            continue;
        put('t'); put(1); put_int32(log->count);
        for (int k = 0; k < log->count; k++)
            put_legacy_point(&device.points[log->first + k]);
    }
}

static int hex_value(char c)
{
    if (c >= '0' && c <= '9') return c - '0';
    if (c >= 'A' && c <= 'F') return c - 'A' + 10;
    if (c >= 'a' && c <= 'f') return c - 'a' + 10;
    return -1;
}

/* One Intel HEX line: ':' then byte count, address, type, data and checksum, all in hex pairs. */
static int check_firmware_line(const char *line, int length)
{
    uint8_t bytes[300];
    int count = 0, sum = 0;
    if (length < 11 || line[0] != ':' || (length - 1) % 2 != 0 || (length - 1) / 2 > (int)sizeof(bytes))
        return 0;
    for (int i = 1; i < length; i += 2) {
        int high = hex_value(line[i]), low = hex_value(line[i + 1]);
        if (high < 0 || low < 0)
            return 0;
        bytes[count] = (uint8_t)(high * 16 + low);
        sum += bytes[count++];
    }
    if (bytes[0] + 5 != count || (sum & 0xFF) != 0)
        return 0;
    if (bytes[3] == 0x01)
        connection.firmware_end_seen = 1;
    return 1;
}

/* A complete upload replaces the firmware, which leaves no recorded data. */
static void end_transaction(void)
{
    if (connection.state == FIRMWARE && connection.firmware_end_seen && connection.firmware_lines_good)
        erase_logs();
    connection.state = IDLE;
    connection.line_length = 0;
}

static void receive(uint8_t b);

static void receive_idle(uint8_t b)
{
    char c = (char)b;
    if (c == 'L' && device.type != S10) {
        if (device.bootloader) {
            put('R');
            connection.state = FIRMWARE;
            connection.line_length = 0;
            connection.firmware_lines_good = 1;
            connection.firmware_end_seen = 0;
        }
    } else if (device.type == S10) {
        if (c == 'T')
            for (int i = 0; i < device.point_count; i++)
                put_legacy_point(&device.points[i]);
    } else if (is_legacy_sc1()) {
        if (c == 'H') {
            put_legacy_user_information();
        } else if (c == 'O') {
            put('l'); put(1); put(device.log_count);
            for (int i = 0; i < device.log_count; i++) {
                const track_log *log = &device.logs[i];
                put_int32(slot_address(log->first));
                put_legacy_time(&device.points[log->first]);
                put_int32(slot_address(log->first + log->count - 1));
                put_legacy_time(&device.points[log->first + log->count - 1]);
            }
        } else if (c == 'G') {
            put('R');
            connection.command = c;
            connection.state = PARAMETERS;
            connection.have = 0;
            connection.need = 22;
        } else if (c == 'E') {
            put('R');
            erase_logs();
        }
    } else if (understands(c)) {
        put(b); /* the echo */
        connection.command = c;
        connection.state = WAIT_PARAMETERS;
    }
}

static void receive(uint8_t b)
{
    switch (connection.state) {
    case IDLE:
        receive_idle(b);
        break;
    case WAIT_PARAMETERS:
        if (b != 'X') {
            connection.state = IDLE;
            receive(b);
            break;
        }
        connection.have = 0;
        connection.need = parameter_length(connection.command);
        if (connection.need == 0) {
            connection.state = IDLE;
            answer();
        } else {
            connection.state = PARAMETERS;
        }
        break;
    case PARAMETERS:
        if (connection.have < (int)sizeof(connection.parameters))
            connection.parameters[connection.have] = b;
        connection.have++;
        if (connection.command == 'U') {
            if (connection.have == 5)
                connection.need = 5 + get_int32(connection.parameters + 1) + 1;
            int body = connection.have - 5, length = connection.need - 6;
            /* user information arrives in 256-byte chunks, each acknowledged */
            if (body > 0 && body <= length && (body % 256 == 0 || body == length))
                put(0x06);
        }
        if (connection.have == connection.need) {
            connection.state = IDLE;
            if (connection.command == 'G')
                answer_legacy_trackpoints();
            else
                answer();
        }
        break;
    case FIRMWARE:
        if (b == 0x0D) {
            if (check_firmware_line(connection.line, connection.line_length))
                put(0x06);
            else
                connection.firmware_lines_good = 0;
            connection.line_length = 0;
        } else if (connection.line_length < (int)sizeof(connection.line)) {
            connection.line[connection.line_length++] = (char)b;
        }
        break;
    }
}

/* ---- the device file ---- */

static int parse_hex(const char *text, uint8_t *bytes, int max)
{
    int count = 0;
    unsigned value;
    int used;
    while (count < max && sscanf(text, " %2x%n", &value, &used) == 1) {
        bytes[count++] = (uint8_t)value;
        text += used;
    }
    return count;
}

static int load(const char *path)
{
    FILE *f = fopen(path, "r");
    char line[8192];
    int number = 0, in_log = 0, have_settings = 0;
    if (!f)
        return 0;
    free(device.points);
    free(device.user_information);
    memset(&device, 0, sizeof(device));
    device.bootloader = 1;
    memset(device.eeprom, 0xFF, EEPROM_SIZE);
    while (fgets(line, sizeof(line), f)) {
        char key[32] = "", *rest;
        number++;
        line[strcspn(line, "\r\n")] = 0;
        if (line[0] == '#' || sscanf(line, "%31s", key) != 1)
            continue;
        rest = strstr(line, key) + strlen(key);
        while (*rest == ' ' || *rest == '\t')
            rest++;
        if (!strcmp(key, "type")) {
            device.type = !strcmp(rest, "speedpuck") ? SPEEDPUCK : !strcmp(rest, "prostart") ? PROSTART
                        : !strcmp(rest, "s10") ? S10 : SC1;
        } else if (!strcmp(key, "serial")) {
            snprintf(device.serial, sizeof(device.serial), "%s", rest);
        } else if (!strcmp(key, "description")) {
            snprintf(device.description, sizeof(device.description), "%s", rest);
        } else if (!strcmp(key, "firmware")) {
            sscanf(rest, "%d.%d", &device.major, &device.minor);
        } else if (!strcmp(key, "option")) {
            device.option = !strcmp(rest, "basic") ? 1 : 0;
        } else if (!strcmp(key, "bootloader")) {
            device.bootloader = strcmp(rest, "no") != 0;
        } else if (!strcmp(key, "settings")) {
            device.settings_length = parse_hex(rest, device.settings, sizeof(device.settings));
            have_settings = 1;
        } else if (!strcmp(key, "eeprom")) {
            parse_hex(rest, device.eeprom, EEPROM_SIZE);
        } else if (!strcmp(key, "userinfo")) {
            device.user_information_length = (int)strlen(rest);
            device.user_information = (uint8_t *)strdup(rest);
        } else if (!strcmp(key, "owner")) {
            char *field = rest;
            for (int i = 0; i < 8 && field; i++) {
                char *next = strchr(field, '|');
                if (next)
                    *next++ = 0;
                if (i < 5)
                    snprintf(device.owner[i], sizeof(device.owner[i]), "%s", field);
                else if (i == 5)
                    device.owner_class = atoi(field);
                else if (i == 6)
                    device.owner_length = (float)atof(field);
                else
                    device.owner_hull = atoi(field);
                field = next;
            }
        } else if (!strcmp(key, "log")) {
            if (device.log_count == 255) {
                fprintf(stderr, "FTD2XX stand-in: %s:%d: more than 255 logs\n", path, number);
                fclose(f);
                return 0;
            }
            device.logs[device.log_count].first = device.point_count;
            device.logs[device.log_count++].count = 0;
            in_log = 1;
        } else if (in_log && key[0] >= '0' && key[0] <= '9') {
            trackpoint p = { 0 };
            if (sscanf(line, "%d-%d-%dT%d:%d:%d.%d %f %f %f %f", &p.year, &p.month, &p.day, &p.hour, &p.minute,
                       &p.second, &p.hundredths, &p.latitude, &p.longitude, &p.speed, &p.heading) != 11 ||
                p.year < 2000 || p.year > 2255 ||
                (device.point_count > 0 && point_key(&p) <= point_key(&device.points[device.point_count - 1]))) {
                fprintf(stderr, "FTD2XX stand-in: %s:%d: not a trackpoint after the one before\n", path, number);
                fclose(f);
                return 0;
            }
            if (device.point_count == device.point_capacity) {
                device.point_capacity = device.point_capacity ? device.point_capacity * 2 : 64;
                device.points = realloc(device.points, device.point_capacity * sizeof(trackpoint));
            }
            device.points[device.point_count++] = p;
            device.logs[device.log_count - 1].count++;
        } else {
            fprintf(stderr, "FTD2XX stand-in: %s:%d: unknown line\n", path, number);
            fclose(f);
            return 0;
        }
    }
    fclose(f);
    for (int i = 0; i < device.log_count; i++)
        if (device.logs[i].count == 0) {
            fprintf(stderr, "FTD2XX stand-in: %s: log %d has no trackpoints\n", path, i + 1);
            return 0;
        }
    if (!device.description[0])
        strcpy(device.description, device.type == SPEEDPUCK ? "SpeedPuckV1.0" : device.type == PROSTART ? "ProStartV1.0"
                                   : device.type == S10 ? "S10v1.4" : "SC1v4.5");
    if (!have_settings) {
        static const uint8_t speedpuck[] = { 0x01, 0x80, 0x00, 0x01, 0x01, 0x00, 0x00, 0x00 };
        static const uint8_t full[] = { 0x3F, 0x01, 0x02, 0x01, 0x80, 0x19, 0x00, 0x00, 0x14, 0x00,
                                        0x80, 0x00, 0x00, 0x00, 0x01, 0x00, 0x01 };
        static const uint8_t basic[] = { 0x00, 0x80, 0x00, 0x00, 0x00, 0x80, 0x00 };
        int length = settings_length_for_device();
        memcpy(device.settings, length == 8 ? speedpuck : length == 7 ? basic : full, length);
        device.settings_length = length;
    }
    if (device.settings_length != settings_length_for_device() || !device.serial[0]) {
        fprintf(stderr, "FTD2XX stand-in: %s: no serial, or settings of the wrong length\n", path);
        return 0;
    }
    return 1;
}

/* Whether a device is plugged in now; a new or changed device file replaces the old device. */
static int device_present(void)
{
    const char *path = getenv("FTD2XX_DEVICE");
    struct stat st;
    if (!path || !*path || stat(path, &st) != 0)
        return 0;
    if (!device.loaded || strcmp(path, device.path) || st.st_mtime != device.file.st_mtime ||
        st.st_size != device.file.st_size || st.st_ino != device.file.st_ino) {
        device.loaded = load(path);
        snprintf(device.path, sizeof(device.path), "%s", path);
        device.file = st;
        connection.open = 0;
    }
    return device.loaded;
}

static void reset_connection(void)
{
    end_transaction();
    connection.head = connection.tail = 0;
}

/* ---- the D2XX entry points, with the argument types the host passes ---- */

#define LOCKED(body) do { pthread_mutex_lock(&lock); body; pthread_mutex_unlock(&lock); } while (0)

int FT_ListDevices(void *first, void *second, uint32_t flags)
{
    int status = FT_OK;
    LOCKED({
        int count = device_present();
        if (flags & LIST_NUMBER_ONLY) {
            *(int32_t *)first = count;
        } else if (flags & LIST_BY_INDEX) {
            uint32_t index = (uint32_t)(uintptr_t)first;
            if (index >= (uint32_t)count)
                status = FT_DEVICE_NOT_FOUND;
            else
                strcpy((char *)second, (flags & LIST_BY_DESCRIPTION) ? device.description : device.serial);
        }
    });
    return status;
}

/* The one device, found by its serial number (or, with none, as index 0); its handle is 1. */
static int open_device(const char *serial, int32_t *handle)
{
    int status = FT_DEVICE_NOT_FOUND;
    LOCKED({
        if (device_present() && (!serial || !strcmp(serial, device.serial))) {
            reset_connection();
            connection.open = 1;
            *handle = 1;
            status = FT_OK;
        }
    });
    return status;
}

int FT_OpenEx(const char *serial, int32_t flags, int32_t *handle)
{
    (void)flags;
    return open_device(serial, handle);
}

int FT_Open(int32_t index, int32_t *handle)
{
    return index == 0 ? open_device(NULL, handle) : FT_DEVICE_NOT_FOUND;
}

static int check(int32_t handle)
{
    return handle == 1 && connection.open && device.loaded ? FT_OK : FT_INVALID_HANDLE;
}

int FT_Close(int32_t handle)
{
    int status;
    LOCKED({
        status = check(handle);
        reset_connection();
        connection.open = 0;
    });
    return status;
}

int FT_ResetDevice(int32_t handle)
{
    int status;
    LOCKED({
        status = check(handle);
        if (status == FT_OK)
            reset_connection();
    });
    return status;
}

int FT_Purge(int32_t handle, int32_t mask)
{
    int status;
    LOCKED({
        status = check(handle);
        if (status == FT_OK) {
            if (mask & 1)
                connection.head = connection.tail = 0;
            if (mask & 2)
                end_transaction();
        }
    });
    return status;
}

int FT_Write(int32_t handle, const uint8_t *buffer, int32_t length, int32_t *written)
{
    int status;
    LOCKED({
        status = check(handle);
        *written = 0;
        if (status == FT_OK) {
            for (int i = 0; i < length; i++)
                receive(buffer[i]);
            *written = length;
        }
    });
    return status;
}

/* Every reply is queued while the host writes, so a read never waits: what is not there is silence. */
int FT_Read(int32_t handle, uint8_t *buffer, int32_t length, int32_t *read)
{
    int status;
    LOCKED({
        status = check(handle);
        *read = 0;
        if (status == FT_OK) {
            size_t available = connection.tail - connection.head;
            size_t n = (size_t)length < available ? (size_t)length : available;
            memcpy(buffer, connection.queue + connection.head, n);
            connection.head += n;
            *read = (int32_t)n;
        }
    });
    return status;
}

int FT_GetStatus(int32_t handle, uint32_t *rx, uint32_t *tx, uint32_t *events)
{
    int status;
    LOCKED({
        status = check(handle);
        *rx = status == FT_OK ? (uint32_t)(connection.tail - connection.head) : 0;
        *tx = 0;
        *events = 0;
    });
    return status;
}

int FT_SetBaudRate(int32_t handle, int32_t rate) { (void)rate; return check(handle); }
int FT_SetDataCharacteristics(int32_t handle, uint8_t bits, uint8_t stop, uint8_t parity)
{
    (void)bits; (void)stop; (void)parity;
    return check(handle);
}
int FT_SetFlowControl(int32_t handle, int32_t mode, uint8_t on, uint8_t off)
{
    (void)mode; (void)on; (void)off;
    return check(handle);
}
int FT_SetTimeouts(int32_t handle, int32_t read, int32_t write) { (void)read; (void)write; return check(handle); }
int FT_SetRts(int32_t handle) { return check(handle); }
int FT_ClrRts(int32_t handle) { return check(handle); }

/* An FT232R with FTDI's own vendor and product id (0403:6001), and the device's serial and description. */
int FT_GetDeviceInfo(int32_t handle, int32_t *type, int32_t *id, char *serial, char *description, void *dummy)
{
    int status;
    (void)dummy;
    LOCKED({
        status = check(handle);
        *type = 5;
        *id = 0x04036001;
        strcpy(serial, device.serial);
        strcpy(description, device.description);
    });
    return status;
}
